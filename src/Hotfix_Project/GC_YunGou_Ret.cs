/*
 * Protobuf contract tagged Message 852 with ten scalar or object members and six lists, using
 * every tag from 1 to 16. Each scalar member follows one pattern: its setter stores the underscore
 * field and raises a private flag, and its Specified property returns that flag, so a member is
 * written only after its setter runs. MySelfGiftDataSpecified also requires a non-null value. The
 * lists start empty and have no such flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(852)]
public class GC_YunGou_Ret
{
	private bool OptTypeHasVal;

	public int _OptType;

	private bool JoinCountHasVal;

	public int _JoinCount;

	private bool YunGouTotalCountHasVal;

	public int _YunGouTotalCount;

	private bool MySelfGiftDataHasVal;

	public SMDYunGouPlayerData _MySelfGiftData;

	private bool IsGetSuccessHasVal;

	public bool _IsGetSuccess;

	private bool LastTotalCountHasVal;

	public int _LastTotalCount;

	private bool CurPeriodHasVal;

	public int _CurPeriod;

	private bool LastYunGouRefreshTimeHasVal;

	public int _LastYunGouRefreshTime;

	private bool CurDayIsEndHasVal;

	public bool _CurDayIsEnd;

	private bool BuySuperCountHasVal;

	public int _BuySuperCount;

	/// <summary>
	/// The required members are OptType, CurPeriod, LastYunGouRefreshTime and CurDayIsEnd (tags 1,
	/// 9, 10 and 11); the other scalars are optional.
	/// </summary>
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

	[ProtoMember(2, IsRequired = false)]
	public int JoinCount
	{
		get
		{
			return _JoinCount;
		}
		set
		{
			_JoinCount = value;
			JoinCountHasVal = true;
		}
	}

	[ProtoMember(3, IsRequired = false)]
	public int YunGouTotalCount
	{
		get
		{
			return _YunGouTotalCount;
		}
		set
		{
			_YunGouTotalCount = value;
			YunGouTotalCountHasVal = true;
		}
	}

	/// <summary>
	/// This member is tag 6 because tags 4 and 5 are taken by NameList and BigGiftWinners, which
	/// are declared further down.
	/// </summary>
	[ProtoMember(6, IsRequired = false)]
	public SMDYunGouPlayerData MySelfGiftData
	{
		get
		{
			return _MySelfGiftData;
		}
		set
		{
			_MySelfGiftData = value;
			MySelfGiftDataHasVal = true;
		}
	}

	[ProtoMember(7, IsRequired = false)]
	public bool IsGetSuccess
	{
		get
		{
			return _IsGetSuccess;
		}
		set
		{
			_IsGetSuccess = value;
			IsGetSuccessHasVal = true;
		}
	}

	[ProtoMember(8, IsRequired = false)]
	public int LastTotalCount
	{
		get
		{
			return _LastTotalCount;
		}
		set
		{
			_LastTotalCount = value;
			LastTotalCountHasVal = true;
		}
	}

	[ProtoMember(9, IsRequired = true)]
	public int CurPeriod
	{
		get
		{
			return _CurPeriod;
		}
		set
		{
			_CurPeriod = value;
			CurPeriodHasVal = true;
		}
	}

	[ProtoMember(10, IsRequired = true)]
	public int LastYunGouRefreshTime
	{
		get
		{
			return _LastYunGouRefreshTime;
		}
		set
		{
			_LastYunGouRefreshTime = value;
			LastYunGouRefreshTimeHasVal = true;
		}
	}

	[ProtoMember(11, IsRequired = true)]
	public bool CurDayIsEnd
	{
		get
		{
			return _CurDayIsEnd;
		}
		set
		{
			_CurDayIsEnd = value;
			CurDayIsEndHasVal = true;
		}
	}

	/// <summary>
	/// Tag 16 comes after the list tags 12 to 15 that are declared below.
	/// </summary>
	[ProtoMember(16, IsRequired = false)]
	public int BuySuperCount
	{
		get
		{
			return _BuySuperCount;
		}
		set
		{
			_BuySuperCount = value;
			BuySuperCountHasVal = true;
		}
	}

	/// <summary>
	/// Repeated members start as empty lists. An empty list adds nothing to the output, and
	/// incoming elements are added to the existing list.
	/// </summary>
	[ProtoMember(4, TypeName = "Shark.string")]
	public List<string> NameList = new List<string>();

	[ProtoMember(5, TypeName = "Shark.SMDYunGouPlayerData")]
	public List<SMDYunGouPlayerData> BigGiftWinners = new List<SMDYunGouPlayerData>();

	[ProtoMember(12, TypeName = "Shark.int")]
	public List<int> WinColorEggList = new List<int>();

	[ProtoMember(13, TypeName = "Shark.int")]
	public List<int> OwnColorEggList = new List<int>();

	/// <summary>
	/// CcurBuySuperList (tag 14) and LastBuySuperList (tag 15) use the same SMDYunGouPlayerData
	/// element type as BigGiftWinners and MySelfGiftData.
	/// </summary>
	[ProtoMember(14, TypeName = "Shark.SMDYunGouPlayerData")]
	public List<SMDYunGouPlayerData> CcurBuySuperList = new List<SMDYunGouPlayerData>();

	[ProtoMember(15, TypeName = "Shark.SMDYunGouPlayerData")]
	public List<SMDYunGouPlayerData> LastBuySuperList = new List<SMDYunGouPlayerData>();

	public bool OptTypeSpecified
	{
		get
		{
			_ = OptType;
			return OptTypeHasVal;
		}
	}

	public bool JoinCountSpecified
	{
		get
		{
			_ = JoinCount;
			return JoinCountHasVal;
		}
	}

	public bool YunGouTotalCountSpecified
	{
		get
		{
			_ = YunGouTotalCount;
			return YunGouTotalCountHasVal;
		}
	}

	/// <summary>
	/// For this reference member a setter call alone is not enough; the value must also be
	/// non-null, so assigning null yields false and the member is omitted.
	/// </summary>
	public bool MySelfGiftDataSpecified
	{
		get
		{
			if (MySelfGiftData != null)
			{
				return MySelfGiftDataHasVal;
			}
			return false;
		}
	}

	/// <summary>
	/// Lets a caller tell an IsGetSuccess that was never received from an explicit false.
	/// </summary>
	public bool IsGetSuccessSpecified
	{
		get
		{
			_ = IsGetSuccess;
			return IsGetSuccessHasVal;
		}
	}

	public bool LastTotalCountSpecified
	{
		get
		{
			_ = LastTotalCount;
			return LastTotalCountHasVal;
		}
	}

	public bool CurPeriodSpecified
	{
		get
		{
			_ = CurPeriod;
			return CurPeriodHasVal;
		}
	}

	public bool LastYunGouRefreshTimeSpecified
	{
		get
		{
			_ = LastYunGouRefreshTime;
			return LastYunGouRefreshTimeHasVal;
		}
	}

	public bool CurDayIsEndSpecified
	{
		get
		{
			_ = CurDayIsEnd;
			return CurDayIsEndHasVal;
		}
	}

	public bool BuySuperCountSpecified
	{
		get
		{
			_ = BuySuperCount;
			return BuySuperCountHasVal;
		}
	}
}
