/*
 * Holds one JieYuan item as three required fields: a long Guid, an int Id and a bool IsEquiped.
 * Each is written through a property whose setter raises a private HasVal flag, later read by the
 * Specified property.
 */
namespace Shark
{
    /// <summary>One JieYuan item: guid, Tab_JieYuanBase id and whether it is worn.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDJieYuanItemUnit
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

        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }

        /// <summary>
        /// IsEquiped reads false when never set, so IsEquipedSpecified is what tells an unsent flag
        /// from a sent false.
        /// </summary>
        private bool IsEquipedHasVal = false;
        public bool _IsEquiped;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsEquiped
        {
            get { return _IsEquiped; }
            set { _IsEquiped = value; IsEquipedHasVal = true; }
        }
        public bool IsEquipedSpecified { get { return IsEquipedHasVal; } }
    }
}
