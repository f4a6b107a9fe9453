namespace Shark
{
    /// <summary>Asks the black card state; Action 0 asks for the state.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2301)]
    public class CG_BlackCard_Ask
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
