/*
 * Shows one row of the appearance-wing list. Awake binds the row's item control, flags and name
 * label from the attribute list by index. The State and Selected setters then switch those flags,
 * so neither setter may run before Awake.
 */
using UnityEngine;
using Shark;

namespace Games.UI
{
    /// <summary>A row of WingPanel's appearance-wing list: the wing's icon and name, whether it is shown, owned or not got, and the selection.</summary>
    public class WingTableItem : ComponentBase
    {
        public enum eState
        {
            CURRENT_SHOW,
            CHANGE_SHOW,
            NOT_GET,
        }

        public Tab_WingTransmog m_wtm;
        public UIItemCtrl m_itemCtrl;
        public GameObject m_unLockableFlag;

        private GameObject m_CurrentShowFlag;
        private GameObject m_OwnedFlag;
        private GameObject m_NotGetFlag;
        private GameObject m_SelectFlag;
        private UILabel m_NameLabel;
        private eState m_State = eState.NOT_GET;
        private bool m_Selected;

        public int Index { get; set; }

        public eState State
        {
            get { return m_State; }
            // Exactly one of the three state flags is shown. The name is refreshed from m_wtm only
            // when a row is set, so set m_wtm before State.
            set
            {
                m_State = value;
                m_CurrentShowFlag.SetActive(value == eState.CURRENT_SHOW);
                m_OwnedFlag.SetActive(value == eState.CHANGE_SHOW);
                m_NotGetFlag.SetActive(value == eState.NOT_GET);
                if (m_wtm != null)
                {
                    UIManager.SetLabel(m_NameLabel, m_wtm.Name);
                }
            }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set
            {
                m_Selected = value;
                m_SelectFlag.SetActive(value);
            }
        }

        public override void Awake()
        {
            // Needs at least six objects and one label: objects 0 to 5 are the item control and
            // then the current-show, owned, not-got, unlockable and select flags.
            AttributeList alist = GetAttrList();
            m_itemCtrl = CheckAndAddComp<UIItemCtrl>(alist.m_lstGameObj[0], true);
            m_CurrentShowFlag = alist.m_lstGameObj[1];
            m_OwnedFlag = alist.m_lstGameObj[2];
            m_NotGetFlag = alist.m_lstGameObj[3];
            m_unLockableFlag = alist.m_lstGameObj[4];
            m_SelectFlag = alist.m_lstGameObj[5];
            m_NameLabel = alist.m_lstLabel[0];
            // The state flags keep their prefab setting until State is first set.
            m_unLockableFlag.SetActive(false);
            m_SelectFlag.SetActive(false);
        }
    }
}
