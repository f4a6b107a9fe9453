/*
 * Carries message 822: a required integer Type, a required integer TargetPlayerObjId, an optional
 * integer TargetKingObjId and a required long TargetPlayerGuid. Each setter raises a private flag
 * that its Specified getter returns. The field numbers run from 1 to 4 in that order.
 */
using System;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)822)]
	public  class GC_KingMoBai_Ret
	{
		
        private bool TypeHasVal = false;
        public int _Type = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Type
        {
            get { return _Type;}
            set { _Type = value; TypeHasVal = true;}
        }
		public bool TypeSpecified { get { return TypeHasVal; } }
	
	
        /// <summary>
        /// The flag stays false until TargetPlayerObjId is assigned, even when zero is the intended
        /// value.
        /// </summary>
        private bool TargetPlayerObjIdHasVal = false;
        public int _TargetPlayerObjId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int TargetPlayerObjId
        {
            get { return _TargetPlayerObjId;}
            set { _TargetPlayerObjId = value; TargetPlayerObjIdHasVal = true;}
        }
		public bool TargetPlayerObjIdSpecified { get { return TargetPlayerObjIdHasVal; } }
	
	
        /// <summary>
        /// This is the only optional field in the message. Leave it unassigned to keep
        /// TargetKingObjIdSpecified false.
        /// </summary>
        private bool TargetKingObjIdHasVal = false;
        public int _TargetKingObjId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int TargetKingObjId
        {
            get { return _TargetKingObjId;}
            set { _TargetKingObjId = value; TargetKingObjIdHasVal = true;}
        }
		public bool TargetKingObjIdSpecified { get { return TargetKingObjIdHasVal; } }
	
	
        /// <summary>
        /// This field is a long, so guids outside the int range fit. As elsewhere, writing
        /// _TargetPlayerGuid directly skips the flag.
        /// </summary>
        private bool TargetPlayerGuidHasVal = false;
        public long _TargetPlayerGuid;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long TargetPlayerGuid
        {
            get { return _TargetPlayerGuid;}
            set { _TargetPlayerGuid = value; TargetPlayerGuidHasVal = true;}
        }
		public bool TargetPlayerGuidSpecified { get { return TargetPlayerGuidHasVal; } }
	}

}
