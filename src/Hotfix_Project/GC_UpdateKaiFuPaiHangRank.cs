/*
 * Protobuf contract tagged Message 846 with a required int RankId, a required
 * SMDKaiFuPaiHangRankData Rank and an optional SMDKaiFuPaiHangRankData OldRank at tags 1 to 3.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(846)]
public class GC_UpdateKaiFuPaiHangRank
{
	private bool RankIdHasVal;

	public int _RankId;

	private bool RankHasVal;

	public SMDKaiFuPaiHangRankData _Rank;

	private bool OldRankHasVal;

	public SMDKaiFuPaiHangRankData _OldRank;

	[ProtoMember(1, IsRequired = true)]
	public int RankId
	{
		get
		{
			return _RankId;
		}
		set
		{
			_RankId = value;
			RankIdHasVal = true;
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public SMDKaiFuPaiHangRankData Rank
	{
		get
		{
			return _Rank;
		}
		set
		{
			_Rank = value;
			RankHasVal = true;
		}
	}

	[ProtoMember(3, IsRequired = false)]
	public SMDKaiFuPaiHangRankData OldRank
	{
		get
		{
			return _OldRank;
		}
		set
		{
			_OldRank = value;
			OldRankHasVal = true;
		}
	}

	public bool RankIdSpecified
	{
		get
		{
			_ = RankId;
			return RankIdHasVal;
		}
	}

	/// <summary>
	/// Unlike the int member, a reference member needs both a setter call and a non-null value, so
	/// assigning null through Rank sets the flag but still yields false here.
	/// </summary>
	public bool RankSpecified
	{
		get
		{
			if (Rank != null)
			{
				return RankHasVal;
			}
			return false;
		}
	}

	public bool OldRankSpecified
	{
		get
		{
			if (OldRank != null)
			{
				return OldRankHasVal;
			}
			return false;
		}
	}
}
