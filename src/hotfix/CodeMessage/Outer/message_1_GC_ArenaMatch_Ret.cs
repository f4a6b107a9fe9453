/*
 * Protobuf contract that repeats the OptType and Param fields of CG_ArenaMatch_Ask. It then adds
 * an optional StartTime, current and maximum HP, current and maximum LingGang, and an IsLingGangCD
 * bool. Only OptType is required, so a reply can carry just that and leave every other field
 * unspecified.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1789)]
	[ProtoContract()]
	public class GC_ArenaMatch_Ret
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int OptType
		{
			get { return _OptType; }
			set { _OptType = value; OptTypeHasVal = true;}
		}
		public bool OptTypeSpecified
		{
			get { return OptTypeHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// Param is optional here, as in the ask message, so its flag stays false on replies that
		/// omit it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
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
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long StartTime
		{
			get { return _StartTime; }
			set { _StartTime = value; StartTimeHasVal = true;}
		}
		public bool StartTimeSpecified
		{
			get { return StartTimeHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// CurHp and HpMax travel separately with their own flags, so code computing a ratio should
		/// check both Specified properties. A missing HpMax reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public long CurHp
		{
			get { return _CurHp; }
			set { _CurHp = value; CurHpHasVal = true;}
		}
		public bool CurHpSpecified
		{
			get { return CurHpHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public long HpMax
		{
			get { return _HpMax; }
			set { _HpMax = value; HpMaxHasVal = true;}
		}
		public bool HpMaxSpecified
		{
			get { return HpMaxHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// CurLingGang and MaxLingGang mirror the HP pair as longs with independent flags.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public long CurLingGang
		{
			get { return _CurLingGang; }
			set { _CurLingGang = value; CurLingGangHasVal = true;}
		}
		public bool CurLingGangSpecified
		{
			get { return CurLingGangHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public long MaxLingGang
		{
			get { return _MaxLingGang; }
			set { _MaxLingGang = value; MaxLingGangHasVal = true;}
		}
		public bool MaxLingGangSpecified
		{
			get { return MaxLingGangHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// For this bool, IsLingGangCDSpecified tells an explicit false apart from a field never
		/// set, which _IsLingGangCD alone cannot do.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public bool IsLingGangCD
		{
			get { return _IsLingGangCD; }
			set { _IsLingGangCD = value; IsLingGangCDHasVal = true;}
		}
		public bool IsLingGangCDSpecified
		{
			get { return IsLingGangCDHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    /// <summary>
	    /// Each flag is private and only its setter raises it; the public fields beside the flags
	    /// bypass that tracking.
	    /// </summary>
	    private bool OptTypeHasVal = false;
	    public int _OptType;
	    private bool ParamHasVal = false;
	    public long _Param;
	    private bool StartTimeHasVal = false;
	    public long _StartTime;
	    private bool CurHpHasVal = false;
	    public long _CurHp;
	    private bool HpMaxHasVal = false;
	    public long _HpMax;
	    private bool CurLingGangHasVal = false;
	    public long _CurLingGang;
	    private bool MaxLingGangHasVal = false;
	    public long _MaxLingGang;
	    private bool IsLingGangCDHasVal = false;
	    public bool _IsLingGangCD;
	    #endregion ///< end of Get/Set
	}
}
