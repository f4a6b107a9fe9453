/*
 * Protobuf contract bundling seven nested objects into one record: base data, bytes data, mission,
 * item bag, binary data, auction and friend, in fields 1 to 7. Every field is marked required and
 * is a reference type. Each Specified property is therefore true only when its setter has run and
 * the current value is not null.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1807)]
	[ProtoContract()]
	public class SMDFullUserData
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDBaseData basedata
		{
			get { return _basedata; }
			set { _basedata = value; basedataHasVal = true;}
		}
		/// <summary>
		/// Assigning null through basedata still raises basedataHasVal, yet basedataSpecified
		/// reports false because of the null check. The same holds for the six properties below.
		/// </summary>
		public bool basedataSpecified
		{
			get { return basedata != null && basedataHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public SMDBytesData bytesdata
		{
			get { return _bytesdata; }
			set { _bytesdata = value; bytesdataHasVal = true;}
		}
		public bool bytesdataSpecified
		{
			get { return bytesdata != null && bytesdataHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public SMDMission mission
		{
			get { return _mission; }
			set { _mission = value; missionHasVal = true;}
		}
		public bool missionSpecified
		{
			get { return mission != null && missionHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public SMDComItemBag bag
		{
			get { return _bag; }
			set { _bag = value; bagHasVal = true;}
		}
		public bool bagSpecified
		{
			get { return bag != null && bagHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// bytesdata and binarydata have separate types, SMDBytesData and SMDUserBinaryData, so
		/// they are not interchangeable despite their similar names.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public SMDUserBinaryData binarydata
		{
			get { return _binarydata; }
			set { _binarydata = value; binarydataHasVal = true;}
		}
		public bool binarydataSpecified
		{
			get { return binarydata != null && binarydataHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public SMDAuction auction
		{
			get { return _auction; }
			set { _auction = value; auctionHasVal = true;}
		}
		public bool auctionSpecified
		{
			get { return auction != null && auctionHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// friend is the last field, number 7, so a new member needs a fresh field number to keep
		/// older encoded data readable.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public SMDFriend friend
		{
			get { return _friend; }
			set { _friend = value; friendHasVal = true;}
		}
		public bool friendSpecified
		{
			get { return friend != null && friendHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    /// <summary>
	    /// The backing fields are public and default to null. Writing them directly leaves every
	    /// HasVal flag false, so all Specified properties read false until the setters are used.
	    /// </summary>
	    private bool basedataHasVal = false;
	    public Shark.SMDBaseData _basedata;
	    private bool bytesdataHasVal = false;
	    public Shark.SMDBytesData _bytesdata;
	    private bool missionHasVal = false;
	    public Shark.SMDMission _mission;
	    private bool bagHasVal = false;
	    public Shark.SMDComItemBag _bag;
	    private bool binarydataHasVal = false;
	    public Shark.SMDUserBinaryData _binarydata;
	    private bool auctionHasVal = false;
	    public Shark.SMDAuction _auction;
	    private bool friendHasVal = false;
	    public Shark.SMDFriend _friend;
	    #endregion ///< end of Get/Set
	}

}
