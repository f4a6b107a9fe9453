/*
 * Wraps one star record in a message tagged Message(2931). Star is optional on the wire, and
 * StarSpecified is true only when the setter ran with a non-null value, so a null star counts as
 * absent.
 */
namespace Shark
{
    /// <summary>The guild took (or updated) a XingYu star.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2931)]
    public class GC_XingYuOccupyStar
    {
        private bool StarHasVal = false;
        public SMDStarCraftStarUnit _Star;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDStarCraftStarUnit Star
        {
            get { return _Star; }
            set { _Star = value; StarHasVal = true; }
        }
        public bool StarSpecified { get { return _Star != null && StarHasVal; } }
    }
}
