/*
 * Protobuf contract carrying an OptType integer in field 1 and a long Param in field 2. Each has a
 * read-only Specified flag that turns true only once its property setter runs.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1788)]
	[ProtoContract()]
	public class CG_ArenaMatch_Ask
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int OptType
		{
			get { return _OptType; }
			set { _OptType = value; OptTypeHasVal = true;}
		}
		public bool OptTypeSpecified
		{
			get { return OptTypeHasVal; }
		}
		#endregion ///< end of OptionalValue
		
		#region OptionalValue
		/// <summary>
		/// Param is the only member here not marked required, so a sender may leave it unset and
		/// ParamSpecified then stays false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified
		{
			get { return ParamHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool OptTypeHasVal = false;
	    public int _OptType;
	    private bool ParamHasVal = false;
	    public long _Param;
	    #endregion ///< end of Get/Set
	}

	
}
