/*
 * Carries a required int result, a repeated list of 64-bit guids and a repeated list of nested
 * item units for protobuf-net. Both lists are read-only and start empty.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>Result of CG_JieYuanCompound_Ask: the items used and the items got.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2732)]
    public class GC_JieYuanCompound_Ret
    {
        private bool ResultHasVal = false;
        public int _Result;
        /// <summary>
        /// Any int is stored, and its codes are not checked in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified { get { return ResultHasVal; } }

        private readonly List<long> _DelGuidList = new List<long>();
        /// <summary>
        /// This is repeated tag 2, and an empty list means no guids; the list is never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<long> DelGuidList
        {
            get { return _DelGuidList; }
        }

        private readonly List<SMDJieYuanItemUnit> _AddItemList = new List<SMDJieYuanItemUnit>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDJieYuanItemUnit")]
        public List<SMDJieYuanItemUnit> AddItemList
        {
            get { return _AddItemList; }
        }
    }
}
