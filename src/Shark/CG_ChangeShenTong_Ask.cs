/*
 * Carries two required integers as message 828. It uses the same pattern: each property setter
 * raises a private flag, and the Specified getter reads it back.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)828)]
	public  class CG_ChangeShenTong_Ask
	{
		
        /// <summary>
        /// Stays false until SkillId is assigned, so a default zero can be told apart from a zero
        /// that was explicitly set.
        /// </summary>
        private bool SkillIdHasVal = false;
        public int _SkillId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int SkillId
        {
            get { return _SkillId;}
            set { _SkillId = value; SkillIdHasVal = true;}
        }
		public bool SkillIdSpecified { get { return SkillIdHasVal; } }
	
	
        private bool ShenTongIdHasVal = false;
        public int _ShenTongId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int ShenTongId
        {
            get { return _ShenTongId;}
            set { _ShenTongId = value; ShenTongIdHasVal = true;}
        }
		public bool ShenTongIdSpecified { get { return ShenTongIdHasVal; } }
	}

}
