/*
 * Protobuf contract with one required int, SceneId. SceneIdSpecified turns true on the first
 * assignment to SceneId, whatever the value.
 */
using ProtoBuf;

namespace Shark
{
	[Message(669)]
	[ProtoContract]
	public class GC_WorldBossRefresh
	{
        private bool SceneIdHasVal;
		public int _SceneId;
		[ProtoMember(1, IsRequired = true)]
		public int SceneId
		{
			get
			{
				return this._SceneId;
			}
			set
			{
				this._SceneId = value;
                SceneIdHasVal = true;
			}
		}
		public bool SceneIdSpecified
		{
			get
			{
				int _ = this.SceneId;
                return SceneIdHasVal;
			}
		}
	}
}
