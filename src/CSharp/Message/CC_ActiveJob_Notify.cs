/*
 * Models the GC_ActiveChangeJob protobuf-net contract, which has two optional int fields, 1 and 2.
 * Each setter stores its value and raises a private flag, and a matching Specified property
 * reports that flag to the serializer.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_ActiveChangeJob)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ActiveChangeJob
    {
        private bool ProcessingLevelHasVal = false;
        public int _ProcessingLevel;
        private bool ProcessingStageHasVal = false;
        public int _ProcessingStage;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int ProcessingLevel
        {
            get { return _ProcessingLevel; }
            set
            { _ProcessingLevel = value; ProcessingLevelHasVal=true; }
        }
        /// <summary>
        /// protobuf-net reads this property to decide whether to write field 1. Setting
        /// ProcessingLevel to 0 still makes it true, but writing _ProcessingLevel directly leaves
        /// it false.
        /// </summary>
        public bool ProcessingLevelSpecified
        {
            get { int dummy = this.ProcessingLevel; return ProcessingLevelHasVal; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ProcessingStage
        {
            get { return _ProcessingStage; }
            set
            { _ProcessingStage = value; ProcessingStageHasVal=true; }
        }
        public bool ProcessingStageSpecified
        {
            get { int dummy = this.ProcessingStage; return ProcessingStageHasVal; }
        }
    }
}
