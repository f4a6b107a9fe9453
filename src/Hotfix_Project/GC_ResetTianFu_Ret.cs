/*
 * Protobuf contract tagged Message 862 with one required int UnusePoint, which is marked present
 * only by its setter.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(862)]
public class GC_ResetTianFu_Ret
{
	private bool UnusePointHasVal;

	public int _UnusePoint;

	[ProtoMember(1, IsRequired = true)]
	public int UnusePoint
	{
		get
		{
			return _UnusePoint;
		}
		set
		{
			_UnusePoint = value;
			UnusePointHasVal = true;
		}
	}

	public bool UnusePointSpecified
	{
		get
		{
			_ = UnusePoint;
			return UnusePointHasVal;
		}
	}
}
