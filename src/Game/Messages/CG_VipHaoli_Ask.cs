namespace Shark
{
    /// <summary>Asks the VIP HaoLi (luxury gift) state (Action 0) or claims a task's reward (Action 2, Param the task index).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2200)]
    public class CG_VipHaoli_Ask
    {
        private bool ActionHasVal = false;
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        public bool ActionSpecified { get { return ActionHasVal; } }

        private bool ParamHasVal = false;
        public int _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        public bool ParamSpecified { get { return ParamHasVal; } }
    }
}
