/*
 * Message 770 with a required SMDShenShouItem Item at tag 1 and a repeated long DeleteList at tag
 * 2, which starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)770)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_StrengthenShenShouItem_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public SMDShenShouItem Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				this._Item = value;
				this.ItemHasVal = true;
			}
		}

		public bool ItemSpecified
		{
			get
			{
				// This needs both an assignment and a non-null Item; assigning null leaves it
				// false.
				return this.Item != null && this.ItemHasVal;
			}
		}
		private bool ItemHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(2, TypeName = "Shark.long")]
		public List<long> DeleteList = new List<long>();
		public SMDShenShouItem _Item;
	}
}
