/*
 * Protobuf contract with one repeated int list, rewardStatus, which starts empty rather than null
 * on construction.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1794)]
	[ProtoContract()]
	public class GC_QiandaoNew_Ret
	{
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public List<int> rewardStatus = new List<int>();
			}
}
