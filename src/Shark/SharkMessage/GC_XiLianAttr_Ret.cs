/*
 * Protobuf contract with a required int RetType, an optional int Component, and two repeated
 * lists: longs in AttrAndValueList and ints in IndexList. The scalars carry set-tracking flags;
 * the lists start empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[Message(681)]
	[ProtoContract]
	public class GC_XiLianAttr_Ret
	{
        private bool RetTypeHasVal;
		public int _RetType;
        private bool ComponentHasVal;
		public int _Component;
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
		public bool RetTypeSpecified
		{
			get
			{
				int _ = this.RetType;
                return RetTypeHasVal;
			}
		}
		/// <summary>
		/// Optional here, unlike Component in CG_XiLianAttr_Ask. ComponentSpecified shows whether a
		/// value was assigned.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int Component
		{
			get
			{
				return this._Component;
			}
			set
			{
				this._Component = value;
                ComponentHasVal = true;
			}
		}
		public bool ComponentSpecified
		{
			get
			{
				int _ = this.Component;
                return ComponentHasVal;
			}
		}
		[ProtoMember(3, TypeName = "Shark.long")]
		public List<long> AttrAndValueList = new List<long>();
		[ProtoMember(4, TypeName = "Shark.int")]
		public List<int> IndexList = new List<int>();
	}
}
