/*
 * Request message 3 names the chosen role by CharName (member 1), CharGuid (member 2) and CharLvl
 * (member 3). Each setter raises its own flag, and the Specified properties read these flags back.
 */
namespace Shark
{
    /// <summary>Enters the game with the role chosen on the role list.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(3)]
    public class CG_SelectRole
    {
        private bool CharNameHasVal = false;
        public string _CharName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string CharName
        {
            get { return _CharName; }
            // Assigning null also raises CharNameHasVal, so CharNameSpecified can be true when no
            // name string is held.
            set { _CharName = value; CharNameHasVal = true; }
        }
        public bool CharNameSpecified { get { return CharNameHasVal; } }

        private bool CharGuidHasVal = false;
        /// <summary>
        /// A new message starts with _CharGuid at 0 and its flag false.
        /// </summary>
        public long _CharGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }
        public bool CharGuidSpecified { get { return CharGuidHasVal; } }

        private bool CharLvlHasVal = false;
        public int _CharLvl;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CharLvl
        {
            get { return _CharLvl; }
            set { _CharLvl = value; CharLvlHasVal = true; }
        }
        public bool CharLvlSpecified { get { return CharLvlHasVal; } }
    }
}
