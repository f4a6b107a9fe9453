/*
 * Base for tabbed windows whose subclasses supply the parts through overrides. GetTabBtns sets
 * MainPanel and RightTabButtons, InitRedPointFunc fills m_dicRedPointFunc keyed by page number,
 * and InitPage sets up a page when it is first built. Pages are cached by page number, so later
 * SetPanel calls only hide the old page and show the new one. Components passed to AddCompentList
 * are removed through ComponentFactory when the window is destroyed.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// A window with tabs: the tab buttons under RightTabButtons and the pages under MainPanel (page n is the n-th child, or
/// the prefab of Tab_UISubPanelPath SubPanelBaseId + n). SetPanel(n) shows page n (n % 100; n / 100 is the page's own
/// sub-tab), building it through InitPage the first time. Red points on the tabs come from the functions InitRedPointFunc registers.
/// </summary>
public class PopUIControl : ComponentBase
{
    protected Transform MainPanel;
    protected Transform RightTabButtons;
    protected readonly Dictionary<int, System.Func<bool>> m_dicRedPointFunc = new Dictionary<int, System.Func<bool>>();

    private readonly Dictionary<int, UIPageControl> m_Pages = new Dictionary<int, UIPageControl>();
    private readonly List<ComponentBase> m_CompentList = new List<ComponentBase>();
    private int m_CurPage = -1;
    private int m_CurSubTab = -1;

    /// <summary>
    /// Offset added to a page number to find its Tab_UISubPanelPath row; with the default 0, page 3
    /// reads row 3.
    /// </summary>
    protected virtual int SubPanelBaseId
    {
        get { return 0; }
    }

    public override void Awake()
    {
        // Order matters: the tab methods below return early while RightTabButtons is null, and the
        // red points need the functions registered by InitRedPointFunc.
        GetTabBtns();
        InitRedPointFunc();
        RegisterEvent();
        RefreshTabs();
        RefreshRedPoint(-1);
    }

    public override void OnDestroy()
    {
        UnRegisterEvent();
        for (int i = 0; i < m_CompentList.Count; i++)
        {
            ComponentFactory.Inst.RemoveComponent(m_CompentList[i]);
        }
        m_CompentList.Clear();
        m_Pages.Clear();
    }

    protected virtual void GetTabBtns()
    {
    }

    protected virtual void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
    }

    protected virtual void InitRedPointFunc()
    {
    }

    protected virtual void RegisterEvent()
    {
    }

    protected virtual void UnRegisterEvent()
    {
    }

    // Whether the tab of a function (Tab_FunctionBase id, -1 for none) is shown.
    protected virtual bool CanShowPage(int nId)
    {
        return true;
    }

    protected void AddCompentList(ComponentBase comp)
    {
        // Null and duplicate components are ignored, so each one is removed only once on destroy.
        if (comp != null && !m_CompentList.Contains(comp))
        {
            m_CompentList.Add(comp);
        }
    }

    protected void SetPanel(int nId, bool bForce = false)
    {
        // For example, nId 203 shows page 3 with sub-tab 2, and nId 3 shows page 3 with sub-tab 0.
        int nPage = nId % 100;
        int nSubTab = nId / 100;
        // Choosing the current page and sub-tab again does nothing unless bForce is set, which
        // runs Show again.
        if (nPage == m_CurPage && nSubTab == m_CurSubTab && !bForce)
        {
            return;
        }
        UIPageControl page = GetPage(nPage);
        if (page == null)
        {
            LogModule.WarningLog(GetType().Name + ": no page " + nPage);
            return;
        }
        UIPageControl oldPage;
        // The old page is hidden only when the page changes; on the first call m_CurPage is -1, so
        // there is usually no cached page to hide.
        if (nPage != m_CurPage && m_Pages.TryGetValue(m_CurPage, out oldPage))
        {
            oldPage.Hide();
        }
        m_CurPage = nPage;
        m_CurSubTab = nSubTab;
        page.Show();
        SetTabSelected();
    }

    // Shows each tab's red point (its child "RedPoint") as its function says; -1 refreshes every tab.
    protected void RefreshRedPoint(int nIndex)
    {
        if (RightTabButtons == null)
        {
            return;
        }
        for (int i = 0; i < RightTabButtons.childCount; i++)
        {
            // Tab child i belongs to page i + 1; SetTabSelected and the child fallback in
            // FindPageRoot use the same mapping.
            int nPage = i + 1;
            System.Func<bool> func;
            // A given index refreshes only that page's tab, and tabs without a registered function
            // keep their red point as it is.
            if ((nIndex >= 0 && nIndex != nPage) || !m_dicRedPointFunc.TryGetValue(nPage, out func))
            {
                continue;
            }
            Transform redPoint = RightTabButtons.GetChild(i).Find("RedPoint");
            if (redPoint != null)
            {
                redPoint.gameObject.SetActive(func());
            }
        }
    }

    private void RefreshTabs()
    {
        if (RightTabButtons == null)
        {
            return;
        }
        for (int i = 0; i < RightTabButtons.childCount; i++)
        {
            // CanShowPage is asked with -1 for every tab, so by default all tabs show, and an
            // override answers for all of them at once.
            RightTabButtons.GetChild(i).gameObject.SetActive(CanShowPage(-1));
        }
    }

    private void SetTabSelected()
    {
        if (RightTabButtons == null)
        {
            return;
        }
        for (int i = 0; i < RightTabButtons.childCount; i++)
        {
            UIToggle toggle = RightTabButtons.GetChild(i).GetComponent<UIToggle>();
            if (toggle != null)
            {
                // Only the tab of the current page is toggled on; all the others are turned off.
                toggle.value = i + 1 == m_CurPage;
            }
        }
    }

    private UIPageControl GetPage(int nPage)
    {
        UIPageControl page;
        if (m_Pages.TryGetValue(nPage, out page))
        {
            return page;
        }
        // Built on first request: the root is found or created, wrapped in a UIPageControl,
        // cached, and then handed to the subclass's InitPage.
        GameObject go = FindPageRoot(nPage);
        if (go == null)
        {
            return null;
        }
        page = new UIPageControl();
        page.InitControl(go, null, null, null);
        m_Pages.Add(nPage, page);
        InitPage(nPage, go, page);
        return page;
    }

    private GameObject FindPageRoot(int nPage)
    {
        // a window without its page container (a blank placeholder) holds its sub-panel prefabs itself
        Transform parent = MainPanel != null ? MainPanel : transform;
        if (parent == null)
        {
            return null;
        }
        // A Tab_UISubPanelPath row takes priority over existing children: its prefab, loaded from
        // "UI/" + Path, is added under the parent, which happens once per page because of the
        // cache.
        Tab_UISubPanelPath subPanel = DataInstance<Tab_UISubPanelPath>.Instance.GetDataById(SubPanelBaseId + nPage);
        if (subPanel != null)
        {
            GameObject prefab = Resources.Load<GameObject>("UI/" + subPanel.Path);
            if (prefab != null)
            {
                GameObject go = NGUITools.AddChild(parent.gameObject, prefab);
                go.name = prefab.name;
                return go;
            }
        }
        // Fallback when there is no row or prefab: the nPage-th child of MainPanel, counting from
        // 1. An out-of-range page gives null, and SetPanel then logs a warning.
        return MainPanel != null && nPage >= 1 && nPage <= MainPanel.childCount ? MainPanel.GetChild(nPage - 1).gameObject : null;
    }
}
