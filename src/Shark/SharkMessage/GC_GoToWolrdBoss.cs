/*
 * Protobuf contract with four required fields: ints BossId and SceneInstId, and floats PosX and
 * PosZ. Each setter stores into a public backing field and flips a private has-value flag, which
 * the paired Specified property returns.
 */
using ProtoBuf;

namespace Shark
{
	[Message(672)]
	[ProtoContract]
	public class GC_GoToWolrdBoss
	{
        private bool BossIdHasVal;
		public int _BossId;
        private bool SceneInstIdHasVal;
		public int _SceneInstId;
        private bool PosXHasVal;
		public float _PosX;
        private bool PosZHasVal;
		public float _PosZ;
		[ProtoMember(1, IsRequired = true)]
		public int BossId
		{
			get
			{
				return this._BossId;
			}
			set
			{
				this._BossId = value;
                BossIdHasVal = true;
			}
		}
		public bool BossIdSpecified
		{
			get
			{
				int _ = this.BossId;
                return BossIdHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public int SceneInstId
		{
			get
			{
				return this._SceneInstId;
			}
			set
			{
				this._SceneInstId = value;
                SceneInstIdHasVal = true;
			}
		}
		public bool SceneInstIdSpecified
		{
			get
			{
				int _ = this.SceneInstId;
                return SceneInstIdHasVal;
			}
		}
		/// <summary>
		/// Only X and Z are carried; no Y coordinate is part of this contract.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public float PosX
		{
			get
			{
				return this._PosX;
			}
			set
			{
				this._PosX = value;
                PosXHasVal = true;
			}
		}
		/// <summary>
		/// A position of 0f still counts as specified once PosX has been assigned.
		/// </summary>
		public bool PosXSpecified
		{
			get
			{
				float _ = this.PosX;
                return PosXHasVal;
			}
		}
		[ProtoMember(4, IsRequired = true)]
		public float PosZ
		{
			get
			{
				return this._PosZ;
			}
			set
			{
				this._PosZ = value;
                PosZHasVal = true;
			}
		}
		/// <summary>
		/// Each flag is independent, so a sender that sets PosX but not PosZ leaves PosZSpecified
		/// false.
		/// </summary>
		public bool PosZSpecified
		{
			get
			{
				float _ = this.PosZ;
                return PosZHasVal;
			}
		}
	}
}
