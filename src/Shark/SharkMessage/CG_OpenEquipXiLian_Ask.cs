/*
 * Protobuf contract with one required int, OpenPoint. Its setter marks it as set, so
 * OpenPointSpecified turns true even when the value is 0.
 */
using ProtoBuf;

namespace Shark
{
	[Message(680)]
	[ProtoContract]
	public class CG_OpenEquipXiLian_Ask
	{
        private bool OpenPointHasVal;
		public int _OpenPoint;
		[ProtoMember(1, IsRequired = true)]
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
