/*
 * Protobuf contract tagged Message 850 carrying one required long Time, which is marked present
 * only through its setter.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(850)]
public class GC_UpdateRechargeGiftTime
{
	private bool TimeHasVal;

	public long _Time;

	[ProtoMember(1, IsRequired = true)]
	public long Time
	{
		get
		{
			return _Time;
		}
		set
		{
			_Time = value;
			TimeHasVal = true;
		}
	}

	public bool TimeSpecified
	{
		get
		{
			_ = Time;
			return TimeHasVal;
		}
	}
}
