/*
 * Protobuf contract with three required ints, RetType, Component and Index, numbered 1 to 3 in
 * declaration order. Each property's setter writes the public backing field and marks a private
 * flag. The Specified property next to it returns that flag unchanged.
 */
using System;
using ProtoBuf;

namespace Shark
{
	[Message(683)]
	[ProtoContract]
	public class GC_OpenXiLianAttr_Ret
	{
        private bool RetTypeHasVal;
		public int _RetType;
        private bool ComponentHasVal;
		public int _Component;
        private bool IndexHasVal;
		public int _Index;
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
		[ProtoMember(2, IsRequired = true)]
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
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
                IndexHasVal = true;
			}
		}
		/// <summary>
		/// Writing _Index directly instead of Index leaves this false.
		/// </summary>
		public bool IndexSpecified
		{
			get
			{
				int _ = this.Index;
                return IndexHasVal;
			}
		}
	}
}
