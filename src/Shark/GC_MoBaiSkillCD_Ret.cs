/*
 * Carries message 826 with a required integer Type and two optional integer counts, FlowerCount
 * and BombCount. Each is tracked by a flag that its property setter raises.
 */
using System;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)826)]
	public  class GC_MoBaiSkillCD_Ret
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
        /// An assigned count of zero still sets this flag, so FlowerCountSpecified can separate a
        /// sent zero from an absent count.
        /// </summary>
        private bool FlowerCountHasVal = false;
        public int _FlowerCount;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int FlowerCount
        {
            get { return _FlowerCount;}
            set { _FlowerCount = value; FlowerCountHasVal = true;}
        }
		public bool FlowerCountSpecified { get { return FlowerCountHasVal; } }
	
	
        /// <summary>
        /// The same rule applies to BombCount.
        /// </summary>
        private bool BombCountHasVal = false;
        public int _BombCount;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int BombCount
        {
            get { return _BombCount;}
            set { _BombCount = value; BombCountHasVal = true;}
        }
		public bool BombCountSpecified { get { return BombCountHasVal; } }
	}

}
