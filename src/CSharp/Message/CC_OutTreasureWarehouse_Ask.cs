/*
 * Models the CG_OutTreasureWarehouse_Ask contract, which has a required int Type in field 1 and a
 * required long GuidId in field 2, each tracked by a separate setter-raised flag.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_OutTreasureWarehouse_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OutTreasureWarehouse_Ask
    {
        private bool TypeHasVal = false;
        public int _Type;
        private bool GuidIdHasVal = false;
        public long _GuidId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            { _Type = value; TypeHasVal=true; }
        }
        public bool TypeSpecified
        {
            get { int dummy = this.Type; return TypeHasVal; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long GuidId
        {
            get { return _GuidId; }
            set
            { _GuidId = value; GuidIdHasVal=true; }
        }
        /// <summary>
        /// Reports the GuidId flag only. A message with just Type assigned reads false here.
        /// </summary>
        public bool GuidIdSpecified
        {
            get { long dummy = this.GuidId; return GuidIdHasVal; }
        }
    }
}
