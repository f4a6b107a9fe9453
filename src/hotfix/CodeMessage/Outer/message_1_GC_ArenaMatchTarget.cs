/*
 * Protobuf contract carrying MyGuid and a set of Target fields: guid, name, profession, HP, level,
 * combat power, TargetHeadPeiShiId and sex. Seven of the nine fields are marked required; only
 * fields 7 and 8 are optional. Every property pairs a public backing field with a private HasVal
 * flag raised by the setter, and a read-only Specified property reports that flag.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1790)]
	[ProtoContract()]
	public class GC_ArenaMatchTarget
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long MyGuid
		{
			get { return _MyGuid; }
			set { _MyGuid = value; MyGuidHasVal = true;}
		}
		public bool MyGuidSpecified
		{
			get { return MyGuidHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long TargetGuid
		{
			get { return _TargetGuid; }
			set { _TargetGuid = value; TargetGuidHasVal = true;}
		}
		public bool TargetGuidSpecified
		{
			get { return TargetGuidHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string TargetName
		{
			get { return _TargetName; }
			set { _TargetName = value; TargetNameHasVal = true;}
		}
		/// <summary>
		/// Unlike the value-type fields, TargetNameSpecified also requires a non-null string.
		/// Assigning null through the setter raises the flag but still reports unspecified, while
		/// an empty string counts as specified.
		/// </summary>
		public bool TargetNameSpecified
		{
			get { return TargetName != null && TargetNameHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int TargetProfession
		{
			get { return _TargetProfession; }
			set { _TargetProfession = value; TargetProfessionHasVal = true;}
		}
		public bool TargetProfessionSpecified
		{
			get { return TargetProfessionHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// TargetHp is a long while TargetLvl and TargetProfession are ints, so HP values beyond
		/// the int range fit here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public long TargetHp
		{
			get { return _TargetHp; }
			set { _TargetHp = value; TargetHpHasVal = true;}
		}
		public bool TargetHpSpecified
		{
			get { return TargetHpHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int TargetLvl
		{
			get { return _TargetLvl; }
			set { _TargetLvl = value; TargetLvlHasVal = true;}
		}
		public bool TargetLvlSpecified
		{
			get { return TargetLvlHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// Fields 7 and 8 are the only optional members, so a sender may omit TargetCombatPower and
		/// TargetHeadPeiShiId. When omitted, their setters are not run, their Specified properties
		/// stay false and their backing fields keep 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public long TargetCombatPower
		{
			get { return _TargetCombatPower; }
			set { _TargetCombatPower = value; TargetCombatPowerHasVal = true;}
		}
		public bool TargetCombatPowerSpecified
		{
			get { return TargetCombatPowerHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int TargetHeadPeiShiId
		{
			get { return _TargetHeadPeiShiId; }
			set { _TargetHeadPeiShiId = value; TargetHeadPeiShiIdHasVal = true;}
		}
		public bool TargetHeadPeiShiIdSpecified
		{
			get { return TargetHeadPeiShiIdHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// TargetSex, field 9, is required even though it is declared after the two optional
		/// fields. Field numbers, not declaration order, fix its place in the encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int TargetSex
		{
			get { return _TargetSex; }
			set { _TargetSex = value; TargetSexHasVal = true;}
		}
		public bool TargetSexSpecified
		{
			get { return TargetSexHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    /// <summary>
	    /// The flags start false and are never cleared, so reusing an instance keeps earlier fields
	    /// marked specified.
	    /// </summary>
	    private bool MyGuidHasVal = false;
	    public long _MyGuid;
	    private bool TargetGuidHasVal = false;
	    public long _TargetGuid;
	    private bool TargetNameHasVal = false;
	    public string _TargetName;
	    private bool TargetProfessionHasVal = false;
	    public int _TargetProfession;
	    private bool TargetHpHasVal = false;
	    public long _TargetHp;
	    private bool TargetLvlHasVal = false;
	    public int _TargetLvl;
	    private bool TargetCombatPowerHasVal = false;
	    public long _TargetCombatPower;
	    private bool TargetHeadPeiShiIdHasVal = false;
	    public int _TargetHeadPeiShiId;
	    private bool TargetSexHasVal = false;
	    public int _TargetSex;
	    #endregion ///< end of Get/Set
	}

	
}
