/*
 * Message 755 carrying a repeated list of long values. The list is created empty, so callers can
 * add to it without a null check.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	//分解剧毒//

	[global::MessageAttribute((ushort)755)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_DecomposeJuHun_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, TypeName = "Shark.long")]
		public List<long> List = new List<long>();
	}
}
