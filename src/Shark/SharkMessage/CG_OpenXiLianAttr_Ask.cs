/*
 * Protobuf contract with one required int, Component; its setter records that a value was given,
 * which ComponentSpecified then reports.
 */
using ProtoBuf;

namespace Shark
{
	[Message(684)]
	[ProtoContract]
	public class CG_OpenXiLianAttr_Ask
	{
        private bool ComponentHasVal;
		public int _Component;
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
	}
}
