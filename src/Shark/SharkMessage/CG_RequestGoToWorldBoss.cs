/*
 * Protobuf contract holding one required int, BossId, with a private flag set by the setter and
 * exposed through BossIdSpecified.
 */
using ProtoBuf;

namespace Shark
{
	[Message(671)]
	[ProtoContract]
	public class CG_RequestGoToWorldBoss
	{
        private bool BossIdHasVal;
		public int _BossId;
		[ProtoMember(1, IsRequired = true)]
		public int BossId
		{
			get
			{
				return this._BossId;
			}
			set
			{
				this._BossId = value;
                BossIdHasVal = true;
			}
		}
		public bool BossIdSpecified
		{
			get
			{
				int _ = this.BossId;
                return BossIdHasVal;
			}
		}
	}
}
