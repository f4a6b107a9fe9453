/*
 * Carries message 823: a required integer Type plus four optional fields. Each property setter
 * raises its own flag, and each Specified getter reads that flag. An optional field can be left
 * out simply by never assigning it. Message is the only reference field, and its Specified getter
 * also requires a non-null value.
 */
using System;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)823)]
	public  class CG_KingMessage_Ask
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
        /// KingGuid is an optional long, so this flag is the only way to tell an unset guid from a
        /// guid of zero.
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
	
	
        private bool MessageHasVal = false;
        public string _Message;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public string Message
        {
            get { return _Message;}
            set { _Message = value; MessageHasVal = true;}
        }
		/// <summary>
		/// Setting Message to null raises the flag, yet this getter still returns false.
		/// </summary>
		public bool MessageSpecified { get { return Message != default(string) && MessageHasVal; } }
	
	
        private bool KingIndexHasVal = false;
        public int _KingIndex;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int KingIndex
        {
            get { return _KingIndex;}
            set { _KingIndex = value; KingIndexHasVal = true;}
        }
		public bool KingIndexSpecified { get { return KingIndexHasVal; } }
	
	
        private bool ObjIdHasVal = false;
        public int _ObjId;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public int ObjId
        {
            get { return _ObjId;}
            set { _ObjId = value; ObjIdHasVal = true;}
        }
		public bool ObjIdSpecified { get { return ObjIdHasVal; } }
	}

}
