/*
 * Carries one required integer as message 845. IndexSpecified turns true only after the Index
 * setter has run, whether from code or from decoding.
 */
using System;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)845)]
	public  class CG_GetKaiFuPaiHangReward_Ask
	{
		
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Index
        {
            get { return _Index;}
            set { _Index = value; IndexHasVal = true;}
        }
		public bool IndexSpecified { get { return IndexHasVal; } }
	}

}
