/*
 * Protobuf contract tagged Message 856 carrying six required members at tags 1 to 6: CurStage,
 * IsBattle, MonNum, Exp, LastBossStage and IsAutoBoss. Each public property writes its underscore
 * field and raises a private flag. Each Specified property returns only that flag, so a member
 * stays unserialized until its setter has run.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(856)]
public class GC_SyncJuHunCopySceneDate_Ask
{
	private bool CurStageHasVal;

	public int _CurStage;

	private bool IsBattleHasVal;

	public bool _IsBattle;

	private bool MonNumHasVal;

	public int _MonNum;

	private bool ExpHasVal;

	public long _Exp;

	private bool LastBossStageHasVal;

	public int _LastBossStage;

	private bool IsAutoBossHasVal;

	public bool _IsAutoBoss;

	[ProtoMember(1, IsRequired = true)]
	public int CurStage
	{
		get
		{
			return _CurStage;
		}
		set
		{
			_CurStage = value;
			CurStageHasVal = true;
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public bool IsBattle
	{
		get
		{
			return _IsBattle;
		}
		set
		{
			_IsBattle = value;
			IsBattleHasVal = true;
		}
	}

	[ProtoMember(3, IsRequired = true)]
	public int MonNum
	{
		get
		{
			return _MonNum;
		}
		set
		{
			_MonNum = value;
			MonNumHasVal = true;
		}
	}

	/// <summary>
	/// Exp is a long, unlike the int counters around it, so it can hold values beyond int range.
	/// </summary>
	[ProtoMember(4, IsRequired = true)]
	public long Exp
	{
		get
		{
			return _Exp;
		}
		set
		{
			_Exp = value;
			ExpHasVal = true;
		}
	}

	[ProtoMember(5, IsRequired = true)]
	public int LastBossStage
	{
		get
		{
			return _LastBossStage;
		}
		set
		{
			_LastBossStage = value;
			LastBossStageHasVal = true;
		}
	}

	[ProtoMember(6, IsRequired = true)]
	public bool IsAutoBoss
	{
		get
		{
			return _IsAutoBoss;
		}
		set
		{
			_IsAutoBoss = value;
			IsAutoBossHasVal = true;
		}
	}

	public bool CurStageSpecified
	{
		get
		{
			_ = CurStage;
			return CurStageHasVal;
		}
	}

	/// <summary>
	/// Distinguishes an unset IsBattle from an explicit false; IsAutoBossSpecified does the same
	/// for IsAutoBoss.
	/// </summary>
	public bool IsBattleSpecified
	{
		get
		{
			_ = IsBattle;
			return IsBattleHasVal;
		}
	}

	public bool MonNumSpecified
	{
		get
		{
			_ = MonNum;
			return MonNumHasVal;
		}
	}

	public bool ExpSpecified
	{
		get
		{
			_ = Exp;
			return ExpHasVal;
		}
	}

	public bool LastBossStageSpecified
	{
		get
		{
			_ = LastBossStage;
			return LastBossStageHasVal;
		}
	}

	public bool IsAutoBossSpecified
	{
		get
		{
			_ = IsAutoBoss;
			return IsAutoBossHasVal;
		}
	}
}
