/*
 * Carries message 827: a required integer object id and a required SMDKingAvatarData, each flagged
 * by its setter.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)827)]
	public  class GC_UpdateKingNpc
	{
		
        /// <summary>
        /// False until ObjId is assigned.
        /// </summary>
        private bool ObjIdHasVal = false;
        public int _ObjId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId;}
            set { _ObjId = value; ObjIdHasVal = true;}
        }
		public bool ObjIdSpecified { get { return ObjIdHasVal; } }
	
	
        private bool KingDataHasVal = false;
        public SMDKingAvatarData _KingData;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public SMDKingAvatarData KingData
        {
            get { return _KingData;}
            set { _KingData = value; KingDataHasVal = true;}
        }
		/// <summary>
		/// Needs both the flag and a value other than default(SMDKingAvatarData), whereas the
		/// integer ObjIdSpecified above needs only its flag.
		/// </summary>
		public bool KingDataSpecified { get { return KingData != default(SMDKingAvatarData) && KingDataHasVal; } }
	}

}
