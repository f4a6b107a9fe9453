/*
 * Models the CG_SkipChangeJob_Ask contract, which holds one required int ChangeJobLevel in field
 * 1.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_SkipChangeJob_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SkipChangeJob_Ask
    {
        private bool ChangeJobLevelHasVal = false;
        public int _ChangeJobLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ChangeJobLevel
        {
            get { return _ChangeJobLevel; }
            set
            { _ChangeJobLevel = value; ChangeJobLevelHasVal=true; }
        }
        /// <summary>
        /// Becomes true once the ChangeJobLevel setter runs, including for 0. Direct writes to
        /// _ChangeJobLevel leave it false.
        /// </summary>
        public bool ChangeJobLevelSpecified
        {
            get { int dummy = this.ChangeJobLevel; return ChangeJobLevelHasVal; }
        }
    }
}
