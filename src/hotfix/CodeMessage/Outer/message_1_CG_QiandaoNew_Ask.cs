/*
 * Protobuf contract with one required int, id, at field 1. idSpecified becomes true only after the
 * id setter runs, while setting _id directly leaves it false.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1795)]
	[ProtoContract()]
	public class CG_QiandaoNew_Ask
	{
		
		#region OptionalValue
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int id
		{
			get { return _id; }
			set { _id = value; idHasVal = true;}
		}
		public bool idSpecified
		{
			get { return idHasVal; }
		}
		#endregion ///< end of OptionalValue
	
	    #region Get/Set
	    private bool idHasVal = false;
	    public int _id;
	    #endregion ///< end of Get/Set
	}
}
