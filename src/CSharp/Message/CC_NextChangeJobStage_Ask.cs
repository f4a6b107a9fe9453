/*
 * Models the CG_NextChangeJobStage_Ask contract, which holds one required int MissionId in field
 * 1. A private flag set by its setter feeds MissionIdSpecified.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_NextChangeJobStage_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_NextChangeJobStage_Ask
    {
        private bool MissionIdHasVal = false;
        public int _MissionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set
            { _MissionId = value; MissionIdHasVal=true; }
        }
        public bool MissionIdSpecified
        {
            get { int dummy = this.MissionId; return MissionIdHasVal; }
        }
    }
}
