/*
 * Carries message 819: a required bool IsWin, a required integer Time, a required long lExp, and
 * two repeated integer lists, ItemId and ItemCount. The three scalar fields use setter-raised
 * flags. The lists have no flags and start empty.
 */
using System.Collections.Generic;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)819)]
	public  class GC_XiLianFuBenEnd
	{
		
        /// <summary>
        /// For a bool the flag is essential, since false is both the default and a valid result.
        /// </summary>
        private bool IsWinHasVal = false;
        public bool _IsWin;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool IsWin
        {
            get { return _IsWin;}
            set { _IsWin = value; IsWinHasVal = true;}
        }
		public bool IsWinSpecified { get { return IsWinHasVal; } }
	
	
        private bool TimeHasVal = false;
        public int _Time;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Time
        {
            get { return _Time;}
            set { _Time = value; TimeHasVal = true;}
        }
		public bool TimeSpecified { get { return TimeHasVal; } }
	
	
        private bool lExpHasVal = false;
        public long _lExp;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long lExp
        {
            get { return _lExp;}
            set { _lExp = value; lExpHasVal = true;}
        }
		public bool lExpSpecified { get { return lExpHasVal; } }
	
	
        /// <summary>
        /// Starts empty rather than null, and an empty list encodes no entries for tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();

	
	
        [global::ProtoBuf.ProtoMemberAttribute(5, TypeName = "Shark.int")]
        public List<int> ItemCount = new List<int>();

	}

}
