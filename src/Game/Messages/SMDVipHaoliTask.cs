/*
 * Holds a single required int status at tag 1 with a setter-driven presence flag. Like its stage,
 * a task has no id and is known only by its position in TaskList.
 */
namespace Shark
{
    /// <summary>One VIP HaoLi task: its status (SAMPLE_DIAMOND_TASK_STATUS).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDVipHaoliTask
    {
        private bool StatusHasVal = false;
        public int _Status;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; StatusHasVal = true; }
        }
        public bool StatusSpecified { get { return StatusHasVal; } }
    }
}
