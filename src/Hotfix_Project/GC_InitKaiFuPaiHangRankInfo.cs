/*
 * Protobuf contract tagged Message 847 with a list of rank data plus a required int MyRank.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(847)]
public class GC_InitKaiFuPaiHangRankInfo
{
	private bool MyRankHasVal;

	public int _MyRank;

	[ProtoMember(2, IsRequired = true)]
	public int MyRank
	{
		get
		{
			return _MyRank;
		}
		set
		{
			_MyRank = value;
			MyRankHasVal = true;
		}
	}

	/// <summary>
	/// Tag numbers, not declaration order, identify members on the wire, so RankList is tag 1 even
	/// though it is declared after MyRank.
	/// </summary>
	[ProtoMember(1, TypeName = "Shark.SMDKaiFuPaiHangRankData")]
	public List<SMDKaiFuPaiHangRankData> RankList = new List<SMDKaiFuPaiHangRankData>();

	public bool MyRankSpecified
	{
		get
		{
			_ = MyRank;
			return MyRankHasVal;
		}
	}
}
