/*
 * Request message 2506 carries the achievement Id as protobuf member 1, and IdHasVal is set
 * whenever the Id setter runs.
 */
namespace Shark
{
    /// <summary>Claims the reward of a finished achievement.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2506)]
    public class CG_RequestAchievementAward
    {
        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// Reads the flag only; the Id value itself is not checked.
        /// </summary>
        public bool IdSpecified { get { return IdHasVal; } }
    }
}
