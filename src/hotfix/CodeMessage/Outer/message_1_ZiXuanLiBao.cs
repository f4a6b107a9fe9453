/*
 * Protobuf contract for one entry of GC_ZiXuanLiBao_Ret's libaoList: a required int status, a
 * repeated int list rewardIdSelect, and a required int id.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1796)]
	[ProtoContract()]
	public class ZiXuanLiBao
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int status
		{
			get { return _status; }
			set { _status = value; statusHasVal = true;}
		}
		public bool statusSpecified
		{
			get { return statusHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		/// <summary>
		/// rewardIdSelect starts empty rather than null and carries no Specified flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> rewardIdSelect = new List<int>();
			
		#region OptionalValue
		/// <summary>
		/// id is field 3, after the list, so both declaration order and field numbering put it
		/// last.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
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
	
	    #region Get/Set
	    private bool statusHasVal = false;
	    public int _status;
	    private bool idHasVal = false;
	    public int _id;
	    #endregion ///< end of Get/Set
	}

}
