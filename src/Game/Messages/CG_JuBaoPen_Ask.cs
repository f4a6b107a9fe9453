namespace Shark
{
    /// <summary>Asks the JuBaoPen (treasure bowl) state; Action 0 asks for the state.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2300)]
    public class CG_JuBaoPen_Ask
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
    }
}
