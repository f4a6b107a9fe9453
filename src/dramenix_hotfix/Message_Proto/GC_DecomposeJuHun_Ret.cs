/*
 * Message 756 with a single repeated long List, shaped like request 755.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)756)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DecomposeJuHun_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, TypeName = "Shark.long")]
		public List<long> List = new List<long>();
	}
}
