/*
 * Protobuf contract that repeats the required Action and Param of CG_Arena_Ask. It adds optional
 * UserData, two repeated lists (rank units and records) and an optional UserRank.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1787)]
	[ProtoContract()]
	public class GC_Arena_Ret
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
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public SMDArenaUserData UserData
		{
			get { return _UserData; }
			set { _UserData = value; UserDataHasVal = true;}
		}
		/// <summary>
		/// UserDataSpecified needs both a raised flag and a non-null object, so setting UserData to
		/// null reads as unspecified.
		/// </summary>
		public bool UserDataSpecified
		{
			get { return UserData != null && UserDataHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		/// <summary>
		/// RankList and RecordList start as empty lists, not null, and carry no Specified flag; an
		/// empty list simply means no entries were sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDArenaRankUnit")]
		public List<SMDArenaRankUnit> RankList = new List<SMDArenaRankUnit>();
			
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDArenaRecord")]
		public List<SMDArenaRecord> RecordList = new List<SMDArenaRecord>();
					
		#region OptionalValue
		/// <summary>
		/// UserRank is an optional int that returns 0 when absent, so check UserRankSpecified
		/// before treating 0 as a rank.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int UserRank
		{
			get { return _UserRank; }
			set { _UserRank = value; UserRankHasVal = true;}
		}
		public bool UserRankSpecified
		{
			get { return UserRankHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool ActionHasVal = false;
	    public int _Action;
	    private bool ParamHasVal = false;
	    public long _Param;
	    private bool UserDataHasVal = false;
	    public Shark.SMDArenaUserData _UserData;
	    private bool UserRankHasVal = false;
	    public int _UserRank;
	    #endregion ///< end of Get/Set
	}

	
}
