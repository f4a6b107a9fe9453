/*
 * Carries three required values for one war pet: its guid (long, tag 1), its new level (int, tag
 * 2) and its remaining points (long, tag 3), each with its own flag raised by its setter.
 */
namespace Shark
{
    /// <summary>A war pet's new level and the level-up points left.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2713)]
    public class GC_WarPetLevelUp_Ret
    {
        private bool GuidHasVal = false;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        /// <summary>
        /// CurrIntegral is a long like Guid; its Specified property is true after any assignment,
        /// so 0 points left still counts as present and differs from an unset value.
        /// </summary>
        private bool CurrIntegralHasVal = false;
        public long _CurrIntegral;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long CurrIntegral
        {
            get { return _CurrIntegral; }
            set { _CurrIntegral = value; CurrIntegralHasVal = true; }
        }
        public bool CurrIntegralSpecified { get { return CurrIntegralHasVal; } }
    }
}
