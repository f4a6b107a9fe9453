/*
 * Models the CG_ClearCopySceneCD_Ask contract, which holds one required int, field 1, tracked by a
 * setter-raised flag.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_ClearCopySceneCD_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ClearCopySceneCD_Ask
    {
        private bool CopySceneIdHasVal = false;
        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set
            { _CopySceneId = value; CopySceneIdHasVal=true; }
        }
        /// <summary>
        /// Becomes true only through the CopySceneId setter. Assigning _CopySceneId directly leaves
        /// it false.
        /// </summary>
        public bool CopySceneIdSpecified
        {
            get { int dummy = this.CopySceneId; return CopySceneIdHasVal; }
        }
    }
}
