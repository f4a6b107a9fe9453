/*
 * Carries message 824 as one repeated SMDKingMsgData field, which starts as an empty list rather
 * than null.
 */
using System.Collections.Generic;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)824)]
	public  class GC_KingMessage_Ret
	{
		
        [global::ProtoBuf.ProtoMemberAttribute(1, TypeName = "Shark.SMDKingMsgData")]
        public List<SMDKingMsgData> KingMsgList = new List<SMDKingMsgData>();
	}

}
