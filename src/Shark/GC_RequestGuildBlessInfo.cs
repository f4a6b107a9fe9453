/*
 * Carries message 831: an optional SMDGuildBattleChampion, a required integer Rettype and a
 * required SMDGuildData. Each setter raises a flag. For the two object fields, the Specified
 * getter also compares the value with its type's default, so both conditions must hold.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)831)]
	public  class GC_RequestGuildBlessInfo
	{
		
        private bool ChampionInfoHasVal = false;
        public SMDGuildBattleChampion _ChampionInfo;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public SMDGuildBattleChampion ChampionInfo
        {
            get { return _ChampionInfo;}
            set { _ChampionInfo = value; ChampionInfoHasVal = true;}
        }
		/// <summary>
		/// ChampionInfo is optional, so a reply can omit it either by never assigning it or by
		/// assigning the default value.
		/// </summary>
		public bool ChampionInfoSpecified { get { return ChampionInfo != default(SMDGuildBattleChampion) && ChampionInfoHasVal; } }
	
	
        private bool RettypeHasVal = false;
        public int _Rettype;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Rettype
        {
            get { return _Rettype;}
            set { _Rettype = value; RettypeHasVal = true;}
        }
		public bool RettypeSpecified { get { return RettypeHasVal; } }
	
	
        /// <summary>
        /// This field is required, yet ChampionGuildInfoSpecified still reads false until a
        /// non-default value has been set.
        /// </summary>
        private bool ChampionGuildInfoHasVal = false;
        public SMDGuildData _ChampionGuildInfo;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public SMDGuildData ChampionGuildInfo
        {
            get { return _ChampionGuildInfo;}
            set { _ChampionGuildInfo = value; ChampionGuildInfoHasVal = true;}
        }
		public bool ChampionGuildInfoSpecified { get { return ChampionGuildInfo != default(SMDGuildData) && ChampionGuildInfoHasVal; } }
	}

}
