/*
 * Protobuf contract carrying two required ints, AvatarId in field 1 and FittingType in field 2.
 * GC_FittingLevelUp_Ret echoes both back alongside a succ flag and a LevelID.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1805)]
	[ProtoContract()]
	public class CG_FittingLevelUp_Ask
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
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
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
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
	    /// The flags start false, so a fresh instance reports neither field as specified. Assigning
	    /// 0 through a property still raises its flag, which the bare field value cannot show.
	    /// </summary>
	    private bool AvatarIdHasVal = false;
	    public int _AvatarId;
	    private bool FittingTypeHasVal = false;
	    public int _FittingType;
	    #endregion ///< end of Get/Set
	}

	
}
