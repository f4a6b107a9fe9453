/*
 * Carries the new level of one LingGang XuLing type as a protobuf-net contract. Each field's
 * setter stores the value and raises a private flag, and the matching Specified property reports
 * that flag. A value therefore counts as present only once it has been assigned through the
 * property.
 */
namespace Shark
{
    /// <summary>A LingGang XuLing type's new level.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2744)]
    public class GC_LingGangXuLingLvUp_Ret
    {
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return TypeHasVal; } }

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }
    }
}
