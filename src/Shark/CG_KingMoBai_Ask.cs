/*
 * Carries message 821 with a required integer Type and two optional fields, a long guid and an
 * integer object id. Each field is tracked by a flag that its setter raises.
 */
using System;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)821)]
	public  class CG_KingMoBai_Ask
	{
		
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Type
        {
            get { return _Type;}
            set { _Type = value; TypeHasVal = true;}
        }
		public bool TypeSpecified { get { return TypeHasVal; } }
	
	
        /// <summary>
        /// The optional fields rely on these flags. If KingGuid is never assigned,
        /// KingGuidSpecified stays false even though _KingGuid reads zero.
        /// </summary>
        private bool KingGuidHasVal = false;
        public long _KingGuid;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public long KingGuid
        {
            get { return _KingGuid;}
            set { _KingGuid = value; KingGuidHasVal = true;}
        }
		public bool KingGuidSpecified { get { return KingGuidHasVal; } }
	
	
        /// <summary>
        /// The same rule holds for KingObjid. Writing the public _KingObjid field directly does not
        /// count as setting it.
        /// </summary>
        private bool KingObjidHasVal = false;
        public int _KingObjid;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int KingObjid
        {
            get { return _KingObjid;}
            set { _KingObjid = value; KingObjidHasVal = true;}
        }
		public bool KingObjidSpecified { get { return KingObjidHasVal; } }
	}

}
