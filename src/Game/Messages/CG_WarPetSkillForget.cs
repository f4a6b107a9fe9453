/*
 * Carries three required protobuf-net members: the pet's 64-bit guid, the skill id and a bool
 * choice. Each one has a flag that its property setter sets and its ...Specified property reads.
 */
namespace Shark
{
    /// <summary>Forgets the skill SkillId of the war pet Guid, paying yuanbao when IsBindYuanBao.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2701)]
    public class CG_WarPetSkillForget
    {
        private bool GuidHasVal = false;
        public long _Guid;
        /// <summary>
        /// Tag 1 holds a long, so the guid keeps its full 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }

        private bool SkillIdHasVal = false;
        public int _SkillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SkillId
        {
            get { return _SkillId; }
            set { _SkillId = value; SkillIdHasVal = true; }
        }
        public bool SkillIdSpecified { get { return SkillIdHasVal; } }

        private bool IsBindYuanBaoHasVal = false;
        /// <summary>
        /// Setting IsBindYuanBao to false still marks it given, so IsBindYuanBaoSpecified tells an
        /// explicit false apart from one never set.
        /// </summary>
        public bool _IsBindYuanBao;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsBindYuanBao
        {
            get { return _IsBindYuanBao; }
            set { _IsBindYuanBao = value; IsBindYuanBaoHasVal = true; }
        }
        public bool IsBindYuanBaoSpecified { get { return IsBindYuanBaoHasVal; } }
    }
}
