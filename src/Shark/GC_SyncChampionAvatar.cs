/*
 * Carries message 840 with one optional SMDKingAvatarData. LeaderInfoSpecified needs both a setter
 * call and a value other than default(SMDKingAvatarData), so assigning the default leaves it
 * false.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)840)]
	public  class GC_SyncChampionAvatar
	{
		
        private bool LeaderInfoHasVal = false;
        public SMDKingAvatarData _LeaderInfo;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public SMDKingAvatarData LeaderInfo
        {
            get { return _LeaderInfo;}
            set { _LeaderInfo = value; LeaderInfoHasVal = true;}
        }
		public bool LeaderInfoSpecified { get { return LeaderInfo != default(SMDKingAvatarData) && LeaderInfoHasVal; } }
	}

}
