/*
 * Protobuf contract tagged Message 851 with a single required int OptType, which is serialized
 * only after its setter runs.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(851)]
public class CG_YunGou_Ask
{
	private bool OptTypeHasVal;

	public int _OptType;

	[ProtoMember(1, IsRequired = true)]
	public int OptType
	{
		get
		{
			return _OptType;
		}
		set
		{
			_OptType = value;
			OptTypeHasVal = true;
		}
	}

	public bool OptTypeSpecified
	{
		get
		{
			_ = OptType;
			return OptTypeHasVal;
		}
	}
}
