/*
 * Message 758 with two repeated long lists and one required SMDJuHunDataUnit. Both lists start
 * empty. Unit is tracked by a flag plus a null check.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)758)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ComposeJuHun_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, TypeName = "Shark.long")]
		public List<long> DeleteList = new List<long>();

		[global::ProtoBuf.ProtoMemberAttribute(2, TypeName = "Shark.long")]
		public List<long> EquipedDeleteList = new List<long>();

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public SMDJuHunDataUnit Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				this._Unit = value;
				this.UnitHasVal = true;
			}
		}

		public bool UnitSpecified
		{
			get
			{
				// Both conditions are needed: if Unit is assigned null, the flag is set but this
				// still reports false.
				return this.Unit != null && this.UnitHasVal;
			}
		}

		private bool UnitHasVal;

		public SMDJuHunDataUnit _Unit;
	}
}
