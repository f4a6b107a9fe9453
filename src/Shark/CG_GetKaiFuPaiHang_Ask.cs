/*
 * Carries one required integer as message 844. RankIdSpecified reports whether the RankId setter
 * has run, which the backing field alone cannot show.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)844)]
	public  class CG_GetKaiFuPaiHang_Ask
	{
		
        private bool RankIdHasVal = false;
        public int _RankId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RankId
        {
            get { return _RankId;}
            set { _RankId = value; RankIdHasVal = true;}
        }
		public bool RankIdSpecified { get { return RankIdHasVal; } }
	}

}
