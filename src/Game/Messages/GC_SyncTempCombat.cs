namespace Shark
{
    /// <summary>The main player's defence changed for a while (a temporary combat change): the client offers the AFK spot that fits it.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2818)]
    public class GC_SyncTempCombat
    {
        private bool PMDefenceHasVal = false;
        public int _PMDefence;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PMDefence
        {
            get { return _PMDefence; }
            set { _PMDefence = value; PMDefenceHasVal = true; }
        }
        public bool PMDefenceSpecified { get { return PMDefenceHasVal; } }
    }
}
