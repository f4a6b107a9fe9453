/*
 * Message 760 carrying a repeated list of SMDShenShouItem entries under tag 1, initialised empty
 * rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)760)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_AddShenShouItem
	{
		public GC_AddShenShouItem()
		{
		}

		[global::ProtoBuf.ProtoMemberAttribute(1, TypeName = "Shark.SMDShenShouItem")]
		public List<SMDShenShouItem> List = new List<SMDShenShouItem>();
	}
}
