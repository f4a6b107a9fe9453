using System.Collections.Generic;
using Shark;
using UnityEngine;

// Window class registered by UIManager; its own logic is not part of this hotfix.
// It makes one LGAccumlateItem tab per XuLing type of Tab_LingGangXuLing (id type * 1000 + level; from its child
// LGAccumlateItem, in its child AccumlateGrid) and selects the first type; on Event_LingGangAccPageRefresh (a tab's
// click) it shows the chosen type as selected.
public class LingGangMainUI : ComponentBase
{
    private readonly List<int> m_Types = new List<int>();
    private readonly List<LGAccumlateItem> m_Items = new List<LGAccumlateItem>();

    public override void Awake()
    {
        Transform grid = transform.Find("AccumlateGrid");
        GameObject item = transform.Find("LGAccumlateItem").gameObject;
        foreach (Tab_LingGangXuLing tab in DataInstance<Tab_LingGangXuLing>.Instance.ListData)
        {
            if (!m_Types.Contains(tab.Id / 1000))
            {
                m_Types.Add(tab.Id / 1000);
                m_Items.Add(CheckAndAddComp<LGAccumlateItem>(UITool.GetOrCreateGo(m_Items.Count, grid, item), true));
            }
        }
        int first = m_Types.Count > 0 ? m_Types[0] : 0;
        OnAccPageRefresh(first);
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetValue(first);
        }
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingGangAccPageRefresh, OnAccPageRefresh);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingGangAccPageRefresh, OnAccPageRefresh);
    }

    private void OnAccPageRefresh(int nType)
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].Init(m_Types[i], nType);
        }
    }
}
