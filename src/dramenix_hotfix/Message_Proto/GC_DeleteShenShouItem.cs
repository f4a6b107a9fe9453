/*
 * Message 773 holding a repeated long ItemList. The constructor is empty, so the list initialiser
 * is the only setup.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)773)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DeleteShenShouItem
	{
		public GC_DeleteShenShouItem()
		{
		}

		[global::ProtoBuf.ProtoMemberAttribute(1, TypeName = "Shark.long")]
		public List<long> ItemList = new List<long>();
	}
}
