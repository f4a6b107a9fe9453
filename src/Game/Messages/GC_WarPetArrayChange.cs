/*
 * Carries the array level (required int, tag 1) and one long per slot (repeated, tag 2).
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The war-pet array's new level and the pet guid of each slot (0 empty, -1 locked).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2722)]
    public class GC_WarPetArrayChange
    {
        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        /// <summary>
        /// Slot order is list order; e.g. [5001, 0, -1] means a pet in slot 0, an empty slot 1 and
        /// a locked slot 2.
        /// </summary>
        private readonly List<long> _ArrayList = new List<long>();
        [global::ProtoBuf.ProtoMember(2)]
        public List<long> ArrayList
        {
            get { return _ArrayList; }
        }
    }
}
