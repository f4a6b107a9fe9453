/*
 * Protobuf contract carrying one required int, RankKind, at field 1.
 * GC_RequestShenYuRechargeRank_Ret repeats RankKind alongside its rank data, and RankKindSpecified
 * tracks whether the setter has been called.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1801)]
	[ProtoContract()]
	public class CG_RequestShenYuRechargeRank_Ask
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RankKind
		{
			get { return _RankKind; }
			set { _RankKind = value; RankKindHasVal = true;}
		}
		public bool RankKindSpecified
		{
			get { return RankKindHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool RankKindHasVal = false;
	    public int _RankKind;
	    #endregion ///< end of Get/Set
	}
}
