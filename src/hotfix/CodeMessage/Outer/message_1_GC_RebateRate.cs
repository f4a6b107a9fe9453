/*
 * Protobuf contract carrying a single required float RebateRate. As a float, a value such as 0.1
 * is stored approximately, and RebateRateSpecified shows whether the setter has run.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1791)]
	[ProtoContract()]
	public class GC_RebateRate
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public float RebateRate
		{
			get { return _RebateRate; }
			set { _RebateRate = value; RebateRateHasVal = true;}
		}
		public bool RebateRateSpecified
		{
			get { return RebateRateHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool RebateRateHasVal = false;
	    public float _RebateRate;
	    #endregion ///< end of Get/Set
	}

	
}
