/*
 * Protobuf contract holding a single required int AwardId at field 1.
 * GC_ShenYuRechargeRankAward_Ret returns the same AwardId together with a State value.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1803)]
	[ProtoContract()]
	public class CG_ShenYuRechargeRankAward_Ask
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AwardId
		{
			get { return _AwardId; }
			set { _AwardId = value; AwardIdHasVal = true;}
		}
		public bool AwardIdSpecified
		{
			get { return AwardIdHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool AwardIdHasVal = false;
	    public int _AwardId;
	    #endregion ///< end of Get/Set
	}
}
