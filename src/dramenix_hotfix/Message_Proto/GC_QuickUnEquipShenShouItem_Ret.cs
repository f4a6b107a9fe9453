/*
 * Message 764 with one required int Id, the same layout as request 763; IdSpecified turns true
 * once Id is assigned.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)764)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_QuickUnEquipShenShouItem_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				return this.IdHasVal;
			}
		}
		private bool IdHasVal;
		public int _Id;
	}
}
