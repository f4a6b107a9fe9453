/*
 * Protobuf contract tagged Message 860 holding one required bool bIsCanOpen.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(860)]
public class GC_JugleQuestionAct
{
	private bool bIsCanOpenHasVal;

	public bool _bIsCanOpen;

	[ProtoMember(1, IsRequired = true)]
	public bool bIsCanOpen
	{
		get
		{
			return _bIsCanOpen;
		}
		set
		{
			_bIsCanOpen = value;
			bIsCanOpenHasVal = true;
		}
	}

	/// <summary>
	/// Stays false until the setter runs, so a default false is not written.
	/// </summary>
	public bool bIsCanOpenSpecified
	{
		get
		{
			_ = bIsCanOpen;
			return bIsCanOpenHasVal;
		}
	}
}
