/*
 * Drives one suit button in the list. Init stores the static table row and the server record, then
 * fills in the name and both icons. SetSelect toggles the selection marker, and CheckRedPoint asks
 * the shared MaiDianStarSoulData whether this suit needs attention. Awake must bind the widgets
 * before Init or any other method runs.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 脉点 逻辑组件
/// </summary>
public class MaiDianStarSoulBtnItem : ComponentBase
{
    private GameObject m_selectGo;//标记未选中还是选中
    private GameObject m_redPoint; // 红点
    private UILabel m_name;//名字
    private UISprite m_normalIcon;//未选中图标
    private UISprite m_selectIcon;//选中图片
    private Tab_MaiDianSuit m_data;//静态数据
    private SMDMaiDianSuit m_suitData;//动态数据
    public SMDMaiDianSuit SuitData
    {
        get => m_suitData;
        set => m_suitData = value;
    }

    public Tab_MaiDianSuit Data => m_data;

    private void InitInspector()
    {
        AttributeList pAttrList = GetAttrList();
        m_selectGo = pAttrList.m_lstGameObj[0];
        m_redPoint = pAttrList.m_lstGameObj[1];
        m_name = pAttrList.m_lstLabel[0];
        m_normalIcon = pAttrList.m_lstSprite[0];
        m_selectIcon = pAttrList.m_lstSprite[1];
    }

    public override void Awake()
    {
        InitInspector();
    }
    public void Init(Tab_MaiDianSuit tab, SMDMaiDianSuit data)
    {
        m_data = tab;
        m_suitData = data;
        m_name.text = tab.Name;
        m_normalIcon.spriteName = tab.Nameicon;
        m_selectIcon.spriteName = tab.NameiconSelect;
    }

    /// <summary>
    /// 设置选中组件
    /// </summary>
    /// <param name="isSelect"></param>
    public void SetSelect(bool isSelect)
    {
        m_selectGo.SetActive(isSelect);
    }

    /// <summary>
    /// 检查红点
    /// </summary>
    public void CheckRedPoint()
    {
        // The check uses the server record passed to Init or set through SuitData. A null record
        // yields false, which hides the dot.
        bool isRed = GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.CheckMaiDianSuitRedPoint(m_suitData);
        m_redPoint.SetActive(isRed);
    }
}
