using System.Collections.Generic;

namespace Shark
{
    /// <summary>The account's role list, sent after login: the role selection shows it.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2303)]
    public class GC_CharList
    {
        private readonly List<CharListUnit> _CharList = new List<CharListUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.CharListUnit")]
        public List<CharListUnit> CharList
        {
            get { return _CharList; }
        }
    }
}
