/*
 * Protobuf contract returning four required fields: a succ bool, the AvatarId and FittingType from
 * CG_FittingLevelUp_Ask, and a LevelID int.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1806)]
	[ProtoContract()]
	public class GC_FittingLevelUp_Ret
	{
		
		#region OptionalValue
		/// <summary>
		/// succSpecified tells an explicit false apart from a value never set, since _succ defaults
		/// to false either way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool succ
		{
			get { return _succ; }
			set { _succ = value; succHasVal = true;}
		}
		public bool succSpecified
		{
			get { return succHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int AvatarId
		{
			get { return _AvatarId; }
			set { _AvatarId = value; AvatarIdHasVal = true;}
		}
		public bool AvatarIdSpecified
		{
			get { return AvatarIdHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// LevelID is the only field not present in the request. Field numbers here differ from the
		/// ask: AvatarId is field 2 and FittingType is field 4.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int LevelID
		{
			get { return _LevelID; }
			set { _LevelID = value; LevelIDHasVal = true;}
		}
		public bool LevelIDSpecified
		{
			get { return LevelIDHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int FittingType
		{
			get { return _FittingType; }
			set { _FittingType = value; FittingTypeHasVal = true;}
		}
		public bool FittingTypeSpecified
		{
			get { return FittingTypeHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    /// <summary>
	    /// The flags are set only by the property setters and are never cleared.
	    /// </summary>
	    private bool succHasVal = false;
	    public bool _succ;
	    private bool AvatarIdHasVal = false;
	    public int _AvatarId;
	    private bool LevelIDHasVal = false;
	    public int _LevelID;
	    private bool FittingTypeHasVal = false;
	    public int _FittingType;
	    #endregion ///< end of Get/Set
	}

}
