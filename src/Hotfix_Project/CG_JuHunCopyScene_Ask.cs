/*
 * Protobuf contract tagged Message 854 with a required AskType at tag 1 and an optional TowerType
 * at tag 2.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(854)]
public class CG_JuHunCopyScene_Ask
{
	private bool AskTypeHasVal;

	public int _AskType;

	private bool TowerTypeHasVal;

	public int _TowerType;

	[ProtoMember(1, IsRequired = true)]
	public int AskType
	{
		get
		{
			return _AskType;
		}
		set
		{
			_AskType = value;
			AskTypeHasVal = true;
		}
	}

	[ProtoMember(2, IsRequired = false)]
	public int TowerType
	{
		get
		{
			return _TowerType;
		}
		set
		{
			_TowerType = value;
			TowerTypeHasVal = true;
		}
	}

	public bool AskTypeSpecified
	{
		get
		{
			_ = AskType;
			return AskTypeHasVal;
		}
	}

	/// <summary>
	/// After deserialization this is true only if tag 2 was present, because the setter runs only
	/// for fields on the wire; an absent TowerType still reads 0.
	/// </summary>
	public bool TowerTypeSpecified
	{
		get
		{
			_ = TowerType;
			return TowerTypeHasVal;
		}
	}
}
