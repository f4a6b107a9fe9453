/*
 * Request message 2507 sends the single copy scene id as protobuf member 1, and its setter also
 * raises CopySceneIdHasVal.
 */
namespace Shark
{
    /// <summary>Buys one more attempt at this copy scene.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2507)]
    public class CG_BuyCopySceneCout_Ask
    {
        private bool CopySceneIdHasVal = false;
        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set { _CopySceneId = value; CopySceneIdHasVal = true; }
        }
        /// <summary>
        /// Stays false until the property is assigned, even when the value given is 0.
        /// </summary>
        public bool CopySceneIdSpecified { get { return CopySceneIdHasVal; } }
    }
}
