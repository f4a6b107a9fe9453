using System.Collections.Generic;
using UnityEngine;

namespace Common.ExtendComponent
{
    /// <summary>
    /// The diamond tab buttons on a window's right side: tab i is button i of its AttributeList, with its red point
    /// (m_lstGameObj[i]) and its selected mark (m_lstSprite[i]); a click fires Event_OnDiamondTabSelect with the tab's index.
    /// </summary>
    public class UICommonRightDiamondTabs : ComponentBase
    {
        private readonly List<UIButton> m_Tabs = new List<UIButton>();
        private AttributeList m_AttrList;
        private UICommonTitle m_Title;
        private int m_CurTab = -1;

        public int CurTab
        {
            get { return m_CurTab; }
        }

        public UICommonTitle Title
        {
            get { return m_Title; }
        }

        public override void Awake()
        {
            m_AttrList = GetAttrList();
            m_Tabs.Clear();
            for (int i = 0; i < m_AttrList.m_lstUIButton.Count; i++)
            {
                int nTab = i;
                m_Tabs.Add(m_AttrList.m_lstUIButton[i]);
                m_AttrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => OnTabClick(nTab)));
            }
        }

        /// <summary>Keeps the window's title bar; with bSelectFirst the first tab is chosen at once, else the window chooses.</summary>
        public void InitTabs(UICommonTitle title, bool bSelectFirst)
        {
            m_Title = title;
            for (int i = 0; i < m_Tabs.Count; i++)
            {
                SetRedPointState(i, false);
            }
            if (bSelectFirst)
            {
                OnTabClick(0);
            }
        }

        /// <summary>Marks tab nTab as selected (the window has switched its content).</summary>
        public void SwitchTab(int nTab)
        {
            m_CurTab = nTab;
            for (int i = 0; i < m_Tabs.Count && i < m_AttrList.m_lstSprite.Count; i++)
            {
                m_AttrList.m_lstSprite[i].gameObject.SetActive(i == nTab);
            }
        }

        public void SetRedPointState(int nTab, bool bShow)
        {
            if (nTab >= 0 && nTab < m_AttrList.m_lstGameObj.Count)
            {
                m_AttrList.m_lstGameObj[nTab].SetActive(bShow);
            }
        }

        private void OnTabClick(int nTab)
        {
            if (nTab == m_CurTab)
            {
                return;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, nTab);
        }
    }
}
