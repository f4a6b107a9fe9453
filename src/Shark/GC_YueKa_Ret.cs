/*
 * Carries message 837: a required integer RetType, an optional long YueKaStage and an optional
 * bool IsMergeTouZi, each flagged by its setter.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)837)]
	public  class GC_YueKa_Ret
	{
		
        /// <summary>
        /// Writing _RetType directly bypasses this flag.
        /// </summary>
        private bool RetTypeHasVal = false;
        public int _RetType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RetType
        {
            get { return _RetType;}
            set { _RetType = value; RetTypeHasVal = true;}
        }
		public bool RetTypeSpecified { get { return RetTypeHasVal; } }
	
	
        /// <summary>
        /// YueKaStage is a long. When it is absent it reads zero and YueKaStageSpecified is false.
        /// </summary>
        private bool YueKaStageHasVal = false;
        public long _YueKaStage;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public long YueKaStage
        {
            get { return _YueKaStage;}
            set { _YueKaStage = value; YueKaStageHasVal = true;}
        }
		public bool YueKaStageSpecified { get { return YueKaStageHasVal; } }
	
	
        /// <summary>
        /// A bool defaults to false, so IsMergeTouZiSpecified is what separates an explicit false
        /// from an omitted field.
        /// </summary>
        private bool IsMergeTouZiHasVal = false;
        public bool _IsMergeTouZi;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public bool IsMergeTouZi
        {
            get { return _IsMergeTouZi;}
            set { _IsMergeTouZi = value; IsMergeTouZiHasVal = true;}
        }
		public bool IsMergeTouZiSpecified { get { return IsMergeTouZiHasVal; } }
	}

}
