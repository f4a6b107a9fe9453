/*
 * Carries two repeated int state lists and one optional int for protobuf-net. The lists are
 * read-only and start empty, and the int has a flag set by its setter.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The growth and battle fund states (one per Tab_GrowUpBag row of the type: 0 locked, 1 claimable, 2 claimed) and the extra reward state.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2816)]
    public class GC_ChengZhangLibao_Ret
    {
        /// <summary>
        /// Readonly, so callers and deserialization fill this same list, and it is never null.
        /// </summary>
        private readonly List<int> _ChengZhangStateList = new List<int>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> ChengZhangStateList
        {
            get { return _ChengZhangStateList; }
        }

        private readonly List<int> _ZhanDouStateList = new List<int>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> ZhanDouStateList
        {
            get { return _ZhanDouStateList; }
        }

        private bool ExtraRewardStateHasVal = false;
        public int _ExtraRewardState;
        /// <summary>
        /// Optional tag 3, unlike the lists, so ExtraRewardStateSpecified tells whether a value
        /// came at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int ExtraRewardState
        {
            get { return _ExtraRewardState; }
            set { _ExtraRewardState = value; ExtraRewardStateHasVal = true; }
        }
        public bool ExtraRewardStateSpecified { get { return ExtraRewardStateHasVal; } }
    }
}
