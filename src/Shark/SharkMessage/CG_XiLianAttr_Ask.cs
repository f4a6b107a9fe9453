/*
 * Protobuf contract with required ints Component (field 1) and XiLianType (field 3) and a repeated
 * int list nIndex (field 2). The two scalars track whether their setters ran. The list has no such
 * flag and is simply empty when nothing was added.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[Message(682)]
	[ProtoContract]
	public class CG_XiLianAttr_Ask
	{
        private bool ComponentHasVal;
		public int _Component;
        private bool XiLianTypeHasVal;
		public int _XiLianType;
		[ProtoMember(1, IsRequired = true)]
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
		[ProtoMember(3, IsRequired = true)]
		public int XiLianType
		{
			get
			{
				return this._XiLianType;
			}
			set
			{
				this._XiLianType = value;
                XiLianTypeHasVal = true;
			}
		}
		public bool XiLianTypeSpecified
		{
			get
			{
				int _ = this.XiLianType;
                return XiLianTypeHasVal;
			}
		}
		/// <summary>
		/// Declared last but numbered 2; the attribute, not declaration order, sets the wire field
		/// number.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> nIndex = new List<int>();
	}
}
