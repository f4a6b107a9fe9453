/*
 * Models the CG_DemountRune_Ask contract, which holds one required int Pos in field 1. Its
 * Specified property becomes true once the setter runs.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_DemountRune_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DemountRune_Ask
    {
        private bool PosHasVal = false;
        public int _Pos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Pos
        {
            get { return _Pos; }
            set
            { _Pos = value; PosHasVal=true; }
        }
        public bool PosSpecified
        {
            get { int dummy = this.Pos; return PosHasVal; }
        }
    }
}
