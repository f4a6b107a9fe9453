/*
 * Protobuf contract with the same layout as CG_ZiXuanLiBaoConfirm_Ask: a required int id in field
 * 1 and a repeated int list, rewardIdSelect, in field 2.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1799)]
	[ProtoContract()]
	public class GC_ZiXuanLiBaoConfirm_Ret
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int id
		{
			get { return _id; }
			set { _id = value; idHasVal = true;}
		}
		public bool idSpecified
		{
			get { return idHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		/// <summary>
		/// The list begins empty rather than null on construction, and it has no Specified flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> rewardIdSelect = new List<int>();
					
	    #region Get/Set
	    private bool idHasVal = false;
	    public int _id;
	    #endregion ///< end of Get/Set
	}

	
}
