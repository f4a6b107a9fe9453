/*
 * Protobuf contract carrying a repeated list of nested ZiXuanLiBao entries in field 1 and a
 * required long endTime in field 2.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1797)]
	[ProtoContract()]
	public class GC_ZiXuanLiBao_Ret
	{
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.ZiXuanLiBao")]
		public List<ZiXuanLiBao> libaoList = new List<ZiXuanLiBao>();
			
		#region OptionalValue
		/// <summary>
		/// endTime is a long with no unit fixed in this type; endTimeSpecified shows whether it was
		/// ever set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long endTime
		{
			get { return _endTime; }
			set { _endTime = value; endTimeHasVal = true;}
		}
		public bool endTimeSpecified
		{
			get { return endTimeHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool endTimeHasVal = false;
	    public long _endTime;
	    #endregion ///< end of Get/Set
	}
}
