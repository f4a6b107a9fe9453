/*
 * Describes one suit as a required Id and Level plus a repeated list of parts, each part with its
 * own level. The suit level and the part levels are sent separately, and nothing here derives one
 * from the other.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>One MaiDian suit (component): its level (0 not activated) and its points.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDMaiDianSuit
    {
        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }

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
        /// The parts list is readonly and created empty; decoding appends each part to it, and a
        /// suit with no parts sends no field 3.
        /// </summary>
        private readonly List<SMDMaiDianPart> _Parts = new List<SMDMaiDianPart>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDMaiDianPart")]
        public List<SMDMaiDianPart> Parts
        {
            get { return _Parts; }
        }
    }
}
