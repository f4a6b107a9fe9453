/*
 * Protobuf contract with two required bools, ShowOfflineUI and ShowPanel, each paired with a
 * private flag that its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	[Message(665)]
	[ProtoContract]
	public class GC_OpenLevelReward
	{
        private bool ShowOfflineUIHasVal;
		public bool _ShowOfflineUI;
        private bool ShowPanelHasVal;
		public bool _ShowPanel;
		[ProtoMember(1, IsRequired = true)]
		public bool ShowOfflineUI
		{
			get
			{
				return this._ShowOfflineUI;
			}
			set
			{
				this._ShowOfflineUI = value;
                ShowOfflineUIHasVal = true;
			}
		}
		/// <summary>
		/// Lets a receiver tell a false that was sent from one never set, since the ShowOfflineUI
		/// property returns false in both cases.
		/// </summary>
		public bool ShowOfflineUISpecified
		{
			get
			{
				bool _ = this.ShowOfflineUI;
                return ShowOfflineUIHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public bool ShowPanel
		{
			get
			{
				return this._ShowPanel;
			}
			set
			{
				this._ShowPanel = value;
                ShowPanelHasVal = true;
			}
		}
		public bool ShowPanelSpecified
		{
			get
			{
				bool _ = this.ShowPanel;
                return ShowPanelHasVal;
			}
		}
	}
}
