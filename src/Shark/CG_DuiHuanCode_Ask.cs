/*
 * Carries one string as message 829. Its Specified getter needs both a non-null value and a setter
 * call.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)829)]
	public  class CG_DuiHuanCode_Ask
	{
		
        private bool InputValueHasVal = false;
        public string _InputValue;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public string InputValue
        {
            get { return _InputValue;}
            set { _InputValue = value; InputValueHasVal = true;}
        }
		/// <summary>
		/// Assigning null still raises the flag, but this getter then returns false.
		/// </summary>
		public bool InputValueSpecified { get { return InputValue != default(string) && InputValueHasVal; } }
	}

}
