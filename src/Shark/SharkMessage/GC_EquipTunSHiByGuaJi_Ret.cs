/*
 * Protobuf contract carrying six fields: ints OldLvl, CurLvl and EquipCount, longs TunShiExp and
 * CurExp, and a bool bSendMessage. Every property stores into a public backing field and sets a
 * private flag, and each Specified property returns only that flag. The first five are marked
 * required; bSendMessage alone is optional.
 */
using ProtoBuf;

namespace Shark
{
	[Message(688)]
	[ProtoContract]
	public class GC_EquipTunSHiByGuaJi_Ret
	{
        private bool OldLvlHasVal;
		public int _OldLvl;
        private bool CurLvlHasVal;
		public int _CurLvl;
        private bool EquipCountHasVal;
		public int _EquipCount;
        private bool TunShiExpHasVal;
		public long _TunShiExp;
        private bool CurExpHasVal;
		public long _CurExp;
        private bool bSendMessageHasVal;
		public bool _bSendMessage;
		/// <summary>
		/// The wire layout comes from the numbers 1 to 6 in the attributes, so reordering the
		/// members leaves it unchanged as long as the attributes stay.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int OldLvl
		{
			get
			{
				return this._OldLvl;
			}
			set
			{
				this._OldLvl = value;
                OldLvlHasVal = true;
			}
		}
		public bool OldLvlSpecified
		{
			get
			{
				int _ = this.OldLvl;
                return OldLvlHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public int CurLvl
		{
			get
			{
				return this._CurLvl;
			}
			set
			{
				this._CurLvl = value;
                CurLvlHasVal = true;
			}
		}
		public bool CurLvlSpecified
		{
			get
			{
				int _ = this.CurLvl;
                return CurLvlHasVal;
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public int EquipCount
		{
			get
			{
				return this._EquipCount;
			}
			set
			{
				this._EquipCount = value;
                EquipCountHasVal = true;
			}
		}
		public bool EquipCountSpecified
		{
			get
			{
				int _ = this.EquipCount;
                return EquipCountHasVal;
			}
		}
		/// <summary>
		/// Declared long, as is CurExp, so values above int range fit; the levels and count stay
		/// int.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public long TunShiExp
		{
			get
			{
				return this._TunShiExp;
			}
			set
			{
				this._TunShiExp = value;
                TunShiExpHasVal = true;
			}
		}
		public bool TunShiExpSpecified
		{
			get
			{
				long _ = this.TunShiExp;
                return TunShiExpHasVal;
			}
		}
		[ProtoMember(5, IsRequired = true)]
		public long CurExp
		{
			get
			{
				return this._CurExp;
			}
			set
			{
				this._CurExp = value;
                CurExpHasVal = true;
			}
		}
		public bool CurExpSpecified
		{
			get
			{
				long _ = this.CurExp;
                return CurExpHasVal;
			}
		}
		[ProtoMember(6, IsRequired = false)]
		public bool bSendMessage
		{
			get
			{
				return this._bSendMessage;
			}
			set
			{
				this._bSendMessage = value;
                bSendMessageHasVal = true;
			}
		}
		/// <summary>
		/// Lets a receiver tell an unset bSendMessage from one explicitly set to false, since both
		/// read as false through the property.
		/// </summary>
		public bool bSendMessageSpecified
		{
			get
			{
				bool _ = this.bSendMessage;
                return bSendMessageHasVal;
			}
		}
	}
}
