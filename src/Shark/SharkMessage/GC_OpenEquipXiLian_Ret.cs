/*
 * Protobuf contract with required ints RetType and OpenPoint, fields 1 and 2. Each setter records
 * that its member was given, which the Specified properties expose.
 */
using ProtoBuf;

namespace Shark
{
	[Message(679)]
	[ProtoContract]
	public class GC_OpenEquipXiLian_Ret
	{
        private bool RetTypeHasVal;
		public int _RetType;
        private bool OpenPointHasVal;
		public int _OpenPoint;
		[ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			get
			{
				return this._RetType;
			}
			set
			{
				this._RetType = value;
                RetTypeHasVal = true;
			}
		}
		/// <summary>
		/// True after any assignment to RetType, including 0, so presence and value are separate
		/// checks.
		/// </summary>
		public bool RetTypeSpecified
		{
			get
			{
				int _ = this.RetType;
                return RetTypeHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public int OpenPoint
		{
			get
			{
				return this._OpenPoint;
			}
			set
			{
				this._OpenPoint = value;
                OpenPointHasVal = true;
			}
		}
		public bool OpenPointSpecified
		{
			get
			{
				int _ = this.OpenPoint;
                return OpenPointHasVal;
			}
		}
	}
}
