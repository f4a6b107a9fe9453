/*
 * Sends a repeated list of integer ItemId values that starts empty, so it is never null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(550)]
    [ProtoContract]
    public class CG_TemporaryIncantation_Ask
    {
        [ProtoMember(1, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();
    }
}
