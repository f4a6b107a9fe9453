/*
 * Protobuf contract with three required fields, Component, Index and IsLock, numbered 1 to 3. Each
 * property writes its public backing field and sets a private flag. The Specified property beside
 * it returns that flag, so a member counts as present only after its setter has run.
 */
using System;
using ProtoBuf;

namespace Shark
{
	[Message(685)]
	[ProtoContract]
	public class CG_LockXiLianAttr_Ask
	{
        private bool ComponentHasVal;
		public int _Component;
        private bool IndexHasVal;
		public int _Index;
        private bool IsLockHasVal;
		public bool _IsLock;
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
		[ProtoMember(2, IsRequired = true)]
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
		public bool IndexSpecified
		{
			get
			{
				int _ = this.Index;
                return IndexHasVal;
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public bool IsLock
		{
			get
			{
				return this._IsLock;
			}
			set
			{
				this._IsLock = value;
                IsLockHasVal = true;
			}
		}
		/// <summary>
		/// Assigning false to IsLock still makes this true; only a never-set member reports false.
		/// </summary>
		public bool IsLockSpecified
		{
			get
			{
				bool _ = this.IsLock;
                return IsLockHasVal;
			}
		}
	}
}
