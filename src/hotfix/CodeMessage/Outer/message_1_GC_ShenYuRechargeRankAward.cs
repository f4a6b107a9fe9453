/*
 * Protobuf contract returning the AwardId from CG_ShenYuRechargeRankAward_Ask plus a State int.
 * Both are required and each is tracked by its own HasVal flag.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1804)]
	[ProtoContract()]
	public class GC_ShenYuRechargeRankAward_Ret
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
		
		#region OptionalValue
		/// <summary>
		/// State is a bare int whose meaning is not defined in this type. StateSpecified separates
		/// an unsent State from an explicit 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int State
		{
			get { return _State; }
			set { _State = value; StateHasVal = true;}
		}
		public bool StateSpecified
		{
			get { return StateHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool AwardIdHasVal = false;
	    public int _AwardId;
	    private bool StateHasVal = false;
	    public int _State;
	    #endregion ///< end of Get/Set
	}
}
