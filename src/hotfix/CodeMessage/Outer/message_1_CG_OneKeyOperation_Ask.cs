/*
 * Protobuf contract of three required ints: Action in field 1, then Param1 and Param2 in fields 2
 * and 3.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1792)]
	[ProtoContract()]
	public class CG_OneKeyOperation_Ask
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
		/// Unlike the long Param in CG_Arena_Ask, both parameters here are 32-bit ints, so values
		/// above int.MaxValue cannot be carried.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Param1
		{
			get { return _Param1; }
			set { _Param1 = value; Param1HasVal = true;}
		}
		public bool Param1Specified
		{
			get { return Param1HasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param2
		{
			get { return _Param2; }
			set { _Param2 = value; Param2HasVal = true;}
		}
		public bool Param2Specified
		{
			get { return Param2HasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    /// <summary>
	    /// Each HasVal flag belongs to one property and is raised only by that property's setter.
	    /// It is never cleared afterwards.
	    /// </summary>
	    private bool ActionHasVal = false;
	    public int _Action;
	    private bool Param1HasVal = false;
	    public int _Param1;
	    private bool Param2HasVal = false;
	    public int _Param2;
	    #endregion ///< end of Get/Set
	}

	
}
