/*
 * Protobuf contract with two required members, an int Action and a long Param. Each is backed by a
 * public field plus a private flag that its setter raises.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1786)]
	[ProtoContract()]
	public class CG_Arena_Ask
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
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified
		{
			get { return ParamHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    /// <summary>
	    /// Writing _Action or _Param directly skips the setter, so the matching Specified property
	    /// stays false even though a value is stored.
	    /// </summary>
	    private bool ActionHasVal = false;
	    public int _Action;
	    private bool ParamHasVal = false;
	    public long _Param;
	    #endregion ///< end of Get/Set
	}

	
}
