/*
 * Carries three integer fields as protocol-buffer message 816. Each property setter also raises a
 * private flag, and the matching Specified getter returns that flag. A field therefore counts as
 * set only after its property has been assigned or decoded.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)816)]
	public  class CG_BagTreasure_Ask
	{
		
        /// <summary>
        /// The flag starts false. Writing the public _ItemId field directly leaves it false, so
        /// ItemIdSpecified stays false even though the value changed.
        /// </summary>
        private bool ItemIdHasVal = false;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId;}
            set { _ItemId = value; ItemIdHasVal = true;}
        }
		public bool ItemIdSpecified { get { return ItemIdHasVal; } }
	
	
        private bool ParamHasVal = false;
        public int _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Param
        {
            get { return _Param;}
            set { _Param = value; ParamHasVal = true;}
        }
		public bool ParamSpecified { get { return ParamHasVal; } }
	
	
        private bool ItemNumHasVal = false;
        public int _ItemNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ItemNum
        {
            get { return _ItemNum;}
            set { _ItemNum = value; ItemNumHasVal = true;}
        }
		public bool ItemNumSpecified { get { return ItemNumHasVal; } }
	
	}

}
