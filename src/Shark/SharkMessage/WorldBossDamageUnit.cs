/*
 * Protobuf contract describing one entry with int ObjId, long Damage, string UserName and bool
 * AwardState. Each setter writes a public backing field and raises a private flag. The value-type
 * members' Specified properties return only their flag, and UserNameSpecified also requires a
 * non-null string. UserName is the one optional member.
 */
using ProtoBuf;

namespace Shark
{
    [Message(678)]
    [ProtoContract]
    public class WorldBossDamageUnit
    {
        private bool ObjIdHasVal;
        public int _ObjId;
        private bool DamageHasVal;
        /// <summary>
        /// Damage is long, so totals beyond int range fit.
        /// </summary>
        public long _Damage;
        private bool UserNameHasVal;
        public string _UserName;
        private bool AwardStateHasVal;
        public bool _AwardState;
        [ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get
            {
                return this._ObjId;
            }
            set
            {
                this._ObjId = value;
                ObjIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag alone, without reading ObjId; it is true after ObjId is assigned, even
        /// with 0.
        /// </summary>
        public bool ObjIdSpecified
        {
            get
            {
                return ObjIdHasVal;
            }
        }
        [ProtoMember(2, IsRequired = true)]
        public long Damage
        {
            get
            {
                return this._Damage;
            }
            set
            {
                this._Damage = value;
                DamageHasVal = true;
            }
        }
        public bool DamageSpecified
        {
            get
            {
                return DamageHasVal;
            }
        }
        [ProtoMember(3, IsRequired = false)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this._UserName = value;
                UserNameHasVal = true;
            }
        }
        /// <summary>
        /// Assigning null runs the setter and sets the flag, yet this stays false because the null
        /// check fails first.
        /// </summary>
        public bool UserNameSpecified
        {
            get
            {
                return this.UserName != null && UserNameHasVal;
            }
        }
        [ProtoMember(4, IsRequired = true)]
        public bool AwardState
        {
            get
            {
                return this._AwardState;
            }
            set
            {
                this._AwardState = value;
                AwardStateHasVal = true;
            }
        }
        public bool AwardStateSpecified
        {
            get
            {
                return AwardStateHasVal;
            }
        }
    }
}
