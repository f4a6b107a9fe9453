/*
 * Protobuf contract tagged Message 869 carrying a required long Charguid, a required int Score and
 * an optional SMDFullUserData Fulldata at tags 1 to 3; each setter raises a private flag that the
 * matching Specified property reports.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(869)]
public class GL_UpdateSoloPlayer
{
	private bool CharguidHasVal;

	public long _Charguid;

	private bool ScoreHasVal;

	public int _Score;

	private bool FulldataHasVal;

	public SMDFullUserData _Fulldata;

	[ProtoMember(1, IsRequired = true)]
	public long Charguid
	{
		get
		{
			return _Charguid;
		}
		set
		{
			_Charguid = value;
			CharguidHasVal = true;
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public int Score
	{
		get
		{
			return _Score;
		}
		set
		{
			_Score = value;
			ScoreHasVal = true;
		}
	}

	[ProtoMember(3, IsRequired = false)]
	public SMDFullUserData Fulldata
	{
		get
		{
			return _Fulldata;
		}
		set
		{
			_Fulldata = value;
			FulldataHasVal = true;
		}
	}

	public bool CharguidSpecified
	{
		get
		{
			_ = Charguid;
			return CharguidHasVal;
		}
	}

	public bool ScoreSpecified
	{
		get
		{
			_ = Score;
			return ScoreHasVal;
		}
	}

	/// <summary>
	/// Fulldata also needs a non-null value, so assigning null through the setter raises the flag
	/// but this still reports false.
	/// </summary>
	public bool FulldataSpecified
	{
		get
		{
			if (Fulldata != null)
			{
				return FulldataHasVal;
			}
			return false;
		}
	}
}
