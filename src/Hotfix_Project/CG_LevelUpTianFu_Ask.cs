/*
 * Protobuf contract tagged Message 857 carrying two required ints, Id and LastTianFuAddPointPos.
 * Each Specified property mirrors a flag that only the matching setter sets, so a member assigned
 * through its public underscore field is not serialized.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(857)]
public class CG_LevelUpTianFu_Ask
{
	private bool IdHasVal;

	public int _Id;

	private bool LastTianFuAddPointPosHasVal;

	public int _LastTianFuAddPointPos;

	[ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get
		{
			return _Id;
		}
		set
		{
			_Id = value;
			IdHasVal = true;
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public int LastTianFuAddPointPos
	{
		get
		{
			return _LastTianFuAddPointPos;
		}
		set
		{
			_LastTianFuAddPointPos = value;
			LastTianFuAddPointPosHasVal = true;
		}
	}

	public bool IdSpecified
	{
		get
		{
			_ = Id;
			return IdHasVal;
		}
	}

	public bool LastTianFuAddPointPosSpecified
	{
		get
		{
			_ = LastTianFuAddPointPos;
			return LastTianFuAddPointPosHasVal;
		}
	}
}
