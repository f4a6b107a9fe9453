/*
 * Carries a SceneId, a position given by two floats Posx and Posz, a SearchObjType and a ServerId,
 * all required fields 1 to 5. Each property setter raises a private flag that its Specified
 * property returns. Writing the public underscore fields directly bypasses those flags.
 */
using ProtoBuf;

namespace Shark
{
    [Message(565)]
    [ProtoContract]
    public class GC_TellAutoSearch
    {
        private bool SceneIdHasVal;
        public int _SceneId;
        private bool PosxHasVal;
        public float _Posx;
        private bool PoszHasVal;
        public float _Posz;
        private bool SearchObjTypeHasVal;
        public int _SearchObjType;
        private bool ServerIdHasVal;
        public int _ServerId;
        [ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get => this._SceneId;
            set
            {
                this._SceneId = value;
                this.SceneIdHasVal = true;
            }
        }

        public bool SceneIdSpecified
        {
            get
            {
                var _ = this.SceneId;
                return this.SceneIdHasVal;
            }
        }

        /// <summary>
        /// Posx and Posz are float, so not every whole number above 16,777,216 is exact; for
        /// example, 16,777,217 is stored as 16,777,216.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public float Posx
        {
            get => this._Posx;
            set
            {
                this._Posx = value;
                this.PosxHasVal = true;
            }
        }

        public bool PosxSpecified
        {
            get
            {
                var _ = this.Posx;
                return this.PosxHasVal;
            }
        }

        /// <summary>
        /// Only the x and z components are carried; the class has no third coordinate.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public float Posz
        {
            get => this._Posz;
            set
            {
                this._Posz = value;
                this.PoszHasVal = true;
            }
        }

        public bool PoszSpecified
        {
            get
            {
                var _ = this.Posz;
                return this.PoszHasVal;
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public int SearchObjType
        {
            get => this._SearchObjType;
            set
            {
                this._SearchObjType = value;
                this.SearchObjTypeHasVal = true;
            }
        }

        /// <summary>
        /// Example: SearchObjType = 0 makes this true, while a fresh instance reports false even
        /// though both read back as 0.
        /// </summary>
        public bool SearchObjTypeSpecified
        {
            get
            {
                var _ = this.SearchObjType;
                return this.SearchObjTypeHasVal;
            }
        }

        /// <summary>
        /// ServerId is required field 5, the highest tag in this message, so a new field needs tag
        /// 6 or higher to avoid a clash.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int ServerId
        {
            get => this._ServerId;
            set
            {
                this._ServerId = value;
                this.ServerIdHasVal = true;
            }
        }

        public bool ServerIdSpecified
        {
            get
            {
                var _ = this.ServerId;
                return this.ServerIdHasVal;
            }
        }
    }
}
