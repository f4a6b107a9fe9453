/*
 * Describes the array as two required int counters, level at tag 1 and experience at tag 2, plus a
 * repeated list of long pet guids at tag 3. The list has a setter, which turns null into a fresh
 * empty list, so the getter never yields null.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The war-pet array (tactics): level, experience and the pet guid of each slot (0 empty, -1 locked).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDWarPetArrayData
    {
        private bool warPetArrayLevelHasVal = false;
        public int _warPetArrayLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int warPetArrayLevel
        {
            get { return _warPetArrayLevel; }
            set { _warPetArrayLevel = value; warPetArrayLevelHasVal = true; }
        }
        public bool warPetArrayLevelSpecified { get { return warPetArrayLevelHasVal; } }

        private bool warPetArrayExpHasVal = false;
        public int _warPetArrayExp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int warPetArrayExp
        {
            get { return _warPetArrayExp; }
            set { _warPetArrayExp = value; warPetArrayExpHasVal = true; }
        }
        public bool warPetArrayExpSpecified { get { return warPetArrayExpHasVal; } }

        /// <summary>
        /// Slot order is list order. Assigning a new list replaces the whole list rather than
        /// editing it, so references to the old list see no change.
        /// </summary>
        private List<long> _warPetArrayList = new List<long>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<long> warPetArrayList
        {
            get { return _warPetArrayList; }
            set { _warPetArrayList = value ?? new List<long>(); }
        }
    }
}
