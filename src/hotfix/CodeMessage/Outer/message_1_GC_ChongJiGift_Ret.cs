/*
 * Protobuf contract that returns a single required int Id, the same shape as CG_ChongJiGift_Ask.
 * IdSpecified turns true only once the Id setter has run.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1785)]
	[ProtoContract()]
	public class GC_ChongJiGift_Ret
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { return IdHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool IdHasVal = false;
	    public int _Id;
	    #endregion ///< end of Get/Set
	}

	
}
