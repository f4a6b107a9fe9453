/*
 * Fills one list entry with an item's name, its component's strengthen level, a selection
 * highlight and a red point. Awake binds the widgets first. SetJieYuanLevelUpUnit then fills the
 * entry from the base and level-up tables and from the player's JieYuanData. SetClickState
 * restores the name color from the quality string that setup stored. RefreshLevelLabel can later
 * overwrite the level text.
 */
using UnityEngine;
using Shark;

public class JieYuanLevelUpUnit : ComponentBase
{
    #region members
    UILabel m_NameLabel;
    UILabel m_LevelLabel;
    UILabel m_Lbl;
    JieYuanItemCtrl m_ItemCtrl;
    GameObject m_UnActiveBg;
    GameObject m_ActiveBg;
    GameObject m_RedPointGo;

    bool bSelectState = false;
    Color m_Color1 = new Color(45 / 255f, 48 / 255f, 60 / 255f);
    Color m_Color2 = new Color(251 / 255f, 1, 1);
    
    SMDJieYuanItemUnit m_Unit;
    string m_QualityStr;
    #endregion

    #region Property
    public SMDJieYuanItemUnit CurUnit { get { return m_Unit; } }
    JieYuanData JieYuanData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.JieYuanData;
        }
    }
    #endregion

    #region public
    public override void Awake()
    {
        InitInspector();
    }

    public override void OnDestroy()
    {
        m_NameLabel = null;
        m_LevelLabel = null;
        m_ItemCtrl = null;
        m_UnActiveBg = null;
        m_ActiveBg = null;
        m_RedPointGo = null;
        m_Lbl = null;
    }

    /// <summary>
    /// Widgets are taken by fixed index. Labels 0 to 2 are the name, the level and a third label.
    /// Game objects 0 to 3 are the item holder (passed through CheckAndAddComp for a
    /// JieYuanItemCtrl), the inactive background, the active background and the red point.
    /// </summary>
    void InitInspector()
    {
        var attrList = this.GetAttrList();
        var goAttrList = attrList.m_lstGameObj;
        var labAttrList = attrList.m_lstLabel;

        m_NameLabel = labAttrList[0];
        m_LevelLabel = labAttrList[1];
        m_Lbl = labAttrList[2];
        m_ItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(goAttrList[0]);
        m_UnActiveBg = goAttrList[1];
        m_ActiveBg = goAttrList[2];
        m_RedPointGo = goAttrList[3];
    }

    public void SetJieYuanLevelUpUnit(SMDJieYuanItemUnit vUnit)
    {
        if (vUnit == null)
            return;
        m_Unit = vUnit;

        Tab_JieYuanBase JieYuanBaseTab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
        if (JieYuanBaseTab == null)
            return;
        // Quality 0 gets a fixed color tag in the text. Any other quality looks up
        // ItemQualityColor and keeps that string so deselecting can restore it.
        if (JieYuanBaseTab.Quality == 0)
        {
            m_NameLabel.text = "[FBFFFF]" + JieYuanBaseTab.Name;
        }
        else
        {
            m_NameLabel.text = JieYuanBaseTab.Name;
            m_QualityStr = ColorManager.ItemQualityColor[JieYuanBaseTab.Quality];
            UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
        }
        
        int componentid = JieYuanBaseTab.Component;
        // Component ids 1 to 10 map to StrengthenLevel indexes 0 to 9. Any other id, or an index
        // past the list, returns before the level label and item icon are set.
        if (componentid < 1 || componentid >= 11)
            return;
        int componentIndex = componentid - 1;
        if (componentIndex < 0 || componentIndex >= JieYuanData.StrengthenLevel.Count)
            return;
        int jieyuanLevel = JieYuanData.StrengthenLevel[componentIndex];
        // Level rows are keyed as component times 1000 plus level, so component 3 at level 7 is
        // row 3007. If row 3008 also exists, the number is shown. Otherwise the entry shows
        // dictionary string 1663028, the same text RefreshLevelLabel uses when bIsMax is set.
        if (DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(componentid * 1000 + jieyuanLevel) == null)
            return;
        if (DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(componentid * 1000 + jieyuanLevel + 1) != null)
        {
            m_LevelLabel.text = jieyuanLevel.ToString();
            m_LevelLabel.color = m_Color2;
        }
        else
        {
            m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1663028);
        }
        
        m_ItemCtrl.ChangeItem(vUnit);
        m_ItemCtrl.bIsGetPath = true;
        m_ItemCtrl.SetNoneBtnOnClick();
    }

    public void SetClickState()
    {
        // Each call flips the state. Selected turns all three labels dark and shows the active
        // background.
        bSelectState = !bSelectState;
        if (bSelectState)
        {
            m_NameLabel.color = m_Color1;
            m_LevelLabel.color = m_Color1;
            m_Lbl.color = m_Color1;
        }
        else
        {
            UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
            m_LevelLabel.color = m_Color2;
            m_Lbl.color = m_Color2;
        }
        m_ActiveBg.SetActive(bSelectState);
        m_UnActiveBg.SetActive(!bSelectState);
    }

    public void SetRedPoint(bool bShow)
    {
        m_RedPointGo.SetActive(bShow);
    }

    public void RefreshLevelLabel(int nLevel, bool bIsMax = false)
    {
        // The number is written first and then replaced when bIsMax is set. The label color is
        // left unchanged.
        m_LevelLabel.text = nLevel.ToString();
        if (bIsMax)
        {
            m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1663028);
        }
    }

    #endregion
}
