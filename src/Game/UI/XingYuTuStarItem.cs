using Shark;
using UnityEngine;

/// <summary>
/// One star of the XingYu map: object 0 marks it occupied, object 1 the default centre star; a click (button 0)
/// shows its info window and fills it through Event_SetXingYuTuStarInfo.
/// </summary>
public class XingYuTuStarItem : ComponentBase
{
    private AttributeList m_AttrList;
    private int m_StarId = -1;
    private bool m_IsOccupy;

    public int StarId
    {
        get { return m_StarId; }
    }

    public bool IsOccupy
    {
        get { return m_IsOccupy; }
    }

    public override void Awake()
    {
        m_AttrList = GetAttrList();
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickStar));
    }

    public void SetUI(bool isOccupy, bool isDefaultCenterStar, int nStarId)
    {
        m_StarId = nStarId;
        m_IsOccupy = isOccupy;
        m_AttrList.m_lstGameObj[0].SetActive(isOccupy);
        m_AttrList.m_lstGameObj[1].SetActive(isDefaultCenterStar);
        Tab_StarCraftMap tab = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(nStarId);
        if (tab != null)
        {
            UIManager.SetLabel(m_AttrList.m_lstLabel[0], tab.Name);
        }
    }

    public void OnClickStar()
    {
        int nStarId = m_StarId;
        UIManager.ShowUI(UIInfo.XingYuTuStarInfoPanel, delegate (bool bSuccess, object[] vParam)
        {
            if (bSuccess)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_SetXingYuTuStarInfo, nStarId);
            }
        });
    }
}
