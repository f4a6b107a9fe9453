/*
 * Protobuf contract tagged Message 865 carrying only a list of SMDChangeShenTongInfo, which starts
 * empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(865)]
public class GC_ChangeActiveChangeShenTong
{
	[ProtoMember(1, TypeName = "Shark.SMDChangeShenTongInfo")]
	public List<SMDChangeShenTongInfo> ChangeShenTongInfo = new List<SMDChangeShenTongInfo>();
}
