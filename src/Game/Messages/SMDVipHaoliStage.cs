/*
 * Middle of the HaoLi nest: a never-null list of SMDVipHaoliTask entries at tag 1. A stage has no
 * id field, so it is known only by its list position.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>One VIP HaoLi stage: its tasks.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDVipHaoliStage
    {
        private readonly List<SMDVipHaoliTask> _TaskList = new List<SMDVipHaoliTask>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDVipHaoliTask")]
        public List<SMDVipHaoliTask> TaskList
        {
            get { return _TaskList; }
        }
    }
}
