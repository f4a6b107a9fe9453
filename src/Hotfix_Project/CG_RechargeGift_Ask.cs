/*
 * Protobuf contract tagged Message 849 holding one required int RechargeGiftId;
 * RechargeGiftIdSpecified stays false until the setter runs, even when the id is 0.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(849)]
public class CG_RechargeGift_Ask
{
	private bool RechargeGiftIdHasVal;

	public int _RechargeGiftId;

	[ProtoMember(1, IsRequired = true)]
	public int RechargeGiftId
	{
		get
		{
			return _RechargeGiftId;
		}
		set
		{
			_RechargeGiftId = value;
			RechargeGiftIdHasVal = true;
		}
	}

	public bool RechargeGiftIdSpecified
	{
		get
		{
			_ = RechargeGiftId;
			return RechargeGiftIdHasVal;
		}
	}
}
