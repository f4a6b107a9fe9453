/*
 * Protobuf contract returning the requested RankKind together with a nested
 * SMDShenYuRechargeRankData object in field 2; both are marked required.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1802)]
	[ProtoContract()]
	public class GC_RequestShenYuRechargeRank_Ret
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
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public SMDShenYuRechargeRankData Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true;}
		}
		/// <summary>
		/// DataSpecified needs a raised flag and a non-null Data, so a null object assigned through
		/// the setter still reads as unspecified.
		/// </summary>
		public bool DataSpecified
		{
			get { return Data != null && DataHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool RankKindHasVal = false;
	    public int _RankKind;
	    private bool DataHasVal = false;
	    public Shark.SMDShenYuRechargeRankData _Data;
	    #endregion ///< end of Get/Set
	}
}
