/*
 * Message 769 with a required long Guid at tag 1, a repeated long List at tag 2 and an optional
 * bool IsDouble at tag 3. The members are declared out of tag order, and it is the tag numbers,
 * not the declaration order, that fix the wire layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)769)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_StrengthenShenShouItem_Ask
	{
		/// <summary>
		/// 神兽物品Guid
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				return this.GuidHasVal;
			}
		}
		private bool GuidHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public bool IsDouble
		{
			get
			{
				return this._IsDouble;
			}
			set
			{
				this._IsDouble = value;
				this.IsDoubleHasVal = true;
			}
		}

		public bool IsDoubleSpecified
		{
			get
			{
				return this.IsDoubleHasVal;
			}
		}
		private bool IsDoubleHasVal;
		/// <summary>
		/// The list starts empty, so if it is never filled it adds nothing to the encoded message.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, TypeName = "Shark.long")]
		public List<long> List = new List<long>();
		public long _Guid;
		public bool _IsDouble;
	}
}
