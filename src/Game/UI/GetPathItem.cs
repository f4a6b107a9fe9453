using Shark;
using UnityEngine;

/// <summary>
/// One way to get an item (a Tab_GetPathBase row): its name in label 0, a click (button 0) opens the window it leads to.
/// ParamList: [0] the window id, [1] the StrDictionary id of the name, [2..] the parameters handed to the window.
/// </summary>
public class GetPathItem : ComponentBase
{
    private AttributeList m_AttrList;
    private Tab_GetPathBase m_PathCfg;
    private int m_ItemId = -1;
    private int m_NeedCount;
    private bool m_CloseParent;
    private int m_ParentUIId = -1;

    public Tab_GetPathBase PathCfg
    {
        get { return m_PathCfg; }
    }

    public int ItemId
    {
        get { return m_ItemId; }
    }

    public override void Awake()
    {
        m_AttrList = GetAttrList();
        if (m_AttrList != null)
        {
            m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
        }
    }

    public void InitItem(Tab_GetPathBase vCfg, int nItemId, int nNeedCount = 0, bool bCloseParent = false, bool bShowArrow = false,
        bool bShowCount = false, string strExtra = "")
    {
        m_PathCfg = vCfg;
        m_ItemId = nItemId;
        m_NeedCount = nNeedCount;
        m_CloseParent = bCloseParent;
        if (m_AttrList == null || vCfg == null)
        {
            return;
        }
        string strName = vCfg.ParamList.Count > 1 ? StrDictionary.GetClientDictionaryString(vCfg.ParamList[1]) : "";
        m_AttrList.m_lstLabel[0].text = string.IsNullOrEmpty(strExtra) ? strName : strName + strExtra;
        m_AttrList.m_lstGameObj[0].SetActive(bShowArrow);
        m_AttrList.m_lstLabel[1].gameObject.SetActive(bShowCount);
        if (bShowCount)
        {
            int nHave = m_ItemId >= 0 && GameManager.gameManager.PlayerDataPool.BackPack != null
                ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ItemId) : 0;
            m_AttrList.m_lstLabel[1].text = nHave + "/" + m_NeedCount;
        }
    }

    /// <summary>The window this parent is part of closes when asked (bCloseParent) before the path's window opens.</summary>
    public void SetParentUIId(int nUIId)
    {
        m_ParentUIId = nUIId;
    }

    public void ItemBtnOnClick()
    {
        if (m_PathCfg == null || m_PathCfg.ParamList.Count == 0 || m_PathCfg.ParamList[0] < 0)
        {
            return;
        }
        if (m_CloseParent && m_ParentUIId >= 0)
        {
            UIManager.CloseUI(m_ParentUIId);
        }
        object[] param = new object[m_PathCfg.ParamList.Count > 2 ? m_PathCfg.ParamList.Count - 2 : 0];
        for (int i = 0; i < param.Length; i++)
        {
            param[i] = m_PathCfg.ParamList[i + 2];
        }
        UIManager.ShowUI(m_PathCfg.ParamList[0], null, param);
    }
}
