/*
 * Message 774 with one required int State, tracked by StateHasVal.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)774)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_MoNengFeiXuState
	{
		/// <summary>
		/// 状态
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int State
		{
			get
			{
				return this._State;
			}
			set
			{
				this._State = value;
				this.StateHasVal = true;
			}
		}

		/// <summary>
		/// Any assignment, including 0, makes this true, and nothing here clears it again.
		/// </summary>
		public bool StateSpecified
		{
			get
			{
				return this.StateHasVal;
			}
		}
		private bool StateHasVal;
		public int _State;
	}
}
