/*
 * Protobuf contract carrying one repeated long field, ItemGuid, created empty so items can be
 * added at once.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[Message(686)]
	[ProtoContract]
	public class CG_EquipTunShi_Ask
	{
		[ProtoMember(1, TypeName = "Shark.long")]
		public List<long> ItemGuid = new List<long>();
	}
}
