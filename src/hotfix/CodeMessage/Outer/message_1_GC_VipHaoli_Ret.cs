/*
 * Protobuf contract with three required members: an int Action, an int Param and a nested
 * SMDVipHaoliData object. Each sits behind a setter that raises a private flag.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1782)]
	[ProtoContract()]
	public class GC_VipHaoli_Ret
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified
		{
			get { return ActionHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// Param is an int here, unlike the long Param of the arena messages, so it cannot hold
		/// values above int.MaxValue.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified
		{
			get { return ParamHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public SMDVipHaoliData Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true;}
		}
		/// <summary>
		/// DataSpecified also checks Data for null, so the flag alone does not make it true.
		/// </summary>
		public bool DataSpecified
		{
			get { return Data != null && DataHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool ActionHasVal = false;
	    public int _Action;
	    private bool ParamHasVal = false;
	    public int _Param;
	    private bool DataHasVal = false;
	    public Shark.SMDVipHaoliData _Data;
	    #endregion ///< end of Get/Set
	}

	
}
