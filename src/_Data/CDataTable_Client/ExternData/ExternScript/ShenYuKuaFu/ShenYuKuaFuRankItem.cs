/*
 * Fills one row of the cross-server rank list. InitInspector takes the rank icon, digit grid and
 * the name and value labels from the attribute list by position. OnInitData picks a sprite or a
 * digit grid for the rank number. It then shows either a placeholder or the entry's server, name
 * and value, and masks the value for anyone other than the main player.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Runtime.CompilerServices;


internal class ShenYuKuaFuRankItem : ComponentBase
{
    /// <summary>
    /// Looked up through the global player data pool on every access, so it always reads the
    /// current ShenYuKuaFuData.
    /// </summary>
    private ShenYuKuaFuData ShenYuKuaFuData { get { return GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData; } }

    private UISprite m_RankIcon;

    private UIGrid m_Grid;

    // 名字，数值
    private UILabel m_NameLabel;
    private UILabel m_ValueLabel;

    public override void Awake()
    {
        // The widgets must be cached before OnInitData runs, because OnInitData uses every one of
        // them without a null check.
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        AttributeList tAttrList = this.GetAttrList();
        List<GameObject> tObjList = tAttrList.m_lstGameObj;
        // The prefab's list order is fixed: object 0 is the rank icon and object 1 the digit grid;
        // label 0 is the name and label 1 the value.
        m_RankIcon = tObjList[0].GetComponent<UISprite>();
        m_Grid = tObjList[1].GetComponent<UIGrid>();

        List<UILabel> tLableList = tAttrList.m_lstLabel;
        m_NameLabel = tLableList[0];
        m_ValueLabel = tLableList[1];
    }

    public void OnInitData(SMDShenYuRechargeRankUnit vData,int rank)
    {
        // 显示 Icon
        if (rank < 4)
        {
            m_RankIcon.gameObject.SetActive(true);
            m_Grid.gameObject.SetActive(false);
            UIManager.SetSprite(m_RankIcon, "kuafu_rank_" + rank);
        }
        else
        {
            m_RankIcon.gameObject.SetActive(false);
            m_Grid.gameObject.SetActive(true);
            UITool.SetCombat(rank, m_Grid, "kuafu_num");
        }

        // A null entry sets both labels to the same placeholder dictionary string and skips the
        // name and value logic.
        if (vData == null) // 虚位以待
        {
            UIManager.SetLabel(m_NameLabel, StrDictionary.GetClientDictionaryString(40000022));
            UIManager.SetLabel(m_ValueLabel, StrDictionary.GetClientDictionaryString(40000022));
            return;
        }

        // 名字，数值
        string name = string.Format("[{0}] {1}", vData.ServerName, vData.UserName);
        // 数值
        string value = vData.RankValue.ToString();
        // Only the main player's own row shows the real value; every other row shows "***".
        if(!ShenYuKuaFuData.IsMainPlayerData(vData.UserGuid))
        {
            value = "***";
        }

        UIManager.SetLabel(m_NameLabel, name);
        UIManager.SetLabel(m_ValueLabel, value);
    }
}
