/*
 * Protobuf contract tagged Message 853 carrying one required long LastReducePkValueTime;
 * LastReducePkValueTimeSpecified stays false, and the value stays unwritten, until the setter has
 * run.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(853)]
public class GC_SyncReducePkValueTime
{
	private bool LastReducePkValueTimeHasVal;

	public long _LastReducePkValueTime;

	[ProtoMember(1, IsRequired = true)]
	public long LastReducePkValueTime
	{
		get
		{
			return _LastReducePkValueTime;
		}
		set
		{
			_LastReducePkValueTime = value;
			LastReducePkValueTimeHasVal = true;
		}
	}

	public bool LastReducePkValueTimeSpecified
	{
		get
		{
			_ = LastReducePkValueTime;
			return LastReducePkValueTimeHasVal;
		}
	}
}
