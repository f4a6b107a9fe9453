/*
 * Protobuf contract identifying one boss by two required ints: SceneId in field 1 and BossId in
 * field 2.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1783)]
	[ProtoContract()]
	public class GC_WorldBossRefreshOneBoss
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SceneId
		{
			get { return _SceneId; }
			set { _SceneId = value; SceneIdHasVal = true;}
		}
		public bool SceneIdSpecified
		{
			get { return SceneIdHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BossId
		{
			get { return _BossId; }
			set { _BossId = value; BossIdHasVal = true;}
		}
		public bool BossIdSpecified
		{
			get { return BossIdHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    /// <summary>
	    /// Both flags start false, so check SceneIdSpecified and BossIdSpecified before trusting a
	    /// 0 in either field.
	    /// </summary>
	    private bool SceneIdHasVal = false;
	    public int _SceneId;
	    private bool BossIdHasVal = false;
	    public int _BossId;
	    #endregion ///< end of Get/Set
	}

	
}
