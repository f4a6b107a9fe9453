/*
 * Carries message 818 with a required string content and an optional integer object id, each
 * flagged by its setter.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)818)]
	public  class GC_ShowAlertTip
	{
		
        private bool contentHasVal = false;
        public string _content;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public string content
        {
            get { return _content;}
            set { _content = value; contentHasVal = true;}
        }
		/// <summary>
		/// Assigning null raises contentHasVal, but this getter still returns false.
		/// </summary>
		public bool contentSpecified { get { return content != default(string) && contentHasVal; } }
	
	
        /// <summary>
        /// Optional. If left unassigned, its Specified getter stays false and the id reads zero.
        /// </summary>
        private bool attackerObjIdHasVal = false;
        public int _attackerObjId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int attackerObjId
        {
            get { return _attackerObjId;}
            set { _attackerObjId = value; attackerObjIdHasVal = true;}
        }
		public bool attackerObjIdSpecified { get { return attackerObjIdHasVal; } }
	}

}
