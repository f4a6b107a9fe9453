/*
 * Shows one reward row: its item icons, a description of its condition, and which marker is
 * visible (claim, claimed or not reached). OnInitData stores the config row and builds the row.
 * UdpateShowButtons can be called again later to refresh the markers from ShenYuKuaFuData. The
 * claim button sends the row's id to the server.
 */
using Shark;
using UnityEngine;
using Games.Item;

internal class ShenYuKuaFuAwardItem : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_Item;
    private GameObject m_GetBtn;
    private GameObject m_UnAchieve;
    private GameObject m_Already;
    private UILabel m_DesLabel;

    private Tab_SYHRechargeAndConsumeCrossReward m_Config = null;
    /// <summary>
    /// -1 until OnInitData has stored a config row.
    /// </summary>
    public int ConfigID
    {
        get { return m_Config == null ? -1 : m_Config.ID; }
    }

    ShenYuKuaFuData ShenYuKuaFuData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData; }
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// AttributeList order is fixed. Game objects are the item grid, item template, claim button,
    /// not-reached marker and claimed marker. Label 0 is the description.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = this.transform.GetComponent<AttributeList>();

        var objs = attrList.m_lstGameObj;
        m_Grid = objs[0].GetComponent<UIGrid>();
        m_Item = objs[1];
        m_GetBtn = objs[2];
        m_UnAchieve = objs[3];
        m_Already = objs[4];

        var labels = attrList.m_lstLabel;
        m_DesLabel = labels[0];

        m_GetBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnGetBtnClick));
    }

    public void OnInitData(Tab_SYHRechargeAndConsumeCrossReward vConfig)
    {
        if (vConfig == null) return;

        m_Config = vConfig;

        InitItemList();
        InitDesLabel();
        UdpateShowButtons();
    }

    /// <summary>
    /// ItemIDList and ItemNumList are read in pairs by index. Entries with a negative id or a
    /// non-positive count are skipped without taking a slot, and the number of filled slots is
    /// passed to SetChildActiveFalse.
    /// </summary>
    void InitItemList()
    {
        if (m_Config == null) return;

        int nTotalNum = 0;
        for (int i = 0; i < m_Config.ItemIDList.Count; i++)
        {
            int itemId = m_Config.ItemIDList[i];
            int itemCount = m_Config.ItemNumList[i];

            if (itemId < 0 || itemCount <= 0)
                continue;

            GameObject vGo = UITool.GetOrCreateGo(nTotalNum, m_Grid.transform, m_Item);
            var vItem = CheckAndAddComp<UIItemCtrl>(vGo);
            CItem cItem = new CItem();
            cItem.ItemId = itemId;
            cItem.ItemCount = itemCount;
            vItem.ChangeItem(cItem);
            vItem.SetBtnOnClickNoneBtnAndNoneGetPath();

            nTotalNum++;
        }

        UITool.SetChildActiveFalse(nTotalNum, m_Grid.transform);
        m_Grid.Reposition();
    }

    /// <summary>
    /// Ranking rows (acceptType 1) use string 40000014, or 40000015 for consume, filled with the
    /// rank range and valueMin; ranks 4 and 10 give "4-10", and equal ranks give a single number.
    /// Other rows use 40000018 for recharge and 40000019 for anything else.
    /// </summary>
    void InitDesLabel()
    {
        if (m_Config == null) return;

        string strContent = "";
        if (m_Config.acceptType == 1)
        {
            int nStringId = 40000014;
            if (m_Config.tpye == (int)ShenYuKuaFuData.ShenYuKuaFuType.Consume)
            {
                nStringId = 40000015;
            }

            var valueRange = m_Config.rankMin == m_Config.rankMax ? m_Config.rankMin.ToString() : string.Format("{0}-{1}", m_Config.rankMin, m_Config.rankMax);
            strContent = StrDictionary.GetClientDictionaryString(nStringId, valueRange, m_Config.valueMin);
        }
        else
        {
            int nStringId = 40000018;
            if (m_Config.tpye != (int)ShenYuKuaFuData.ShenYuKuaFuType.Recharge)
            {
                nStringId = 40000019;
            }

            strContent = StrDictionary.GetClientDictionaryString(nStringId, m_Config.valueMin);
        }

        UIManager.SetLabel(m_DesLabel, strContent);
    }

    /// <summary>
    /// State 1 shows the claim button and state 2 the claimed marker. The not-reached marker shows
    /// only for state 0 rows with acceptType 2. State -1 hides all three.
    /// </summary>
    public void UdpateShowButtons()
    {
        if (m_Config == null) return;

        int nState = ShenYuKuaFuData.GetAwardItemStateById(m_Config.ID);

        m_GetBtn.SetActive(nState == 1);
        m_Already.SetActive(nState == 2);
        m_UnAchieve.SetActive(nState == 0 && m_Config.acceptType == 2);
    }

    void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CG_ShenYuRechargeRankAward_Ask msg = new CG_ShenYuRechargeRankAward_Ask();
        msg.AwardId = m_Config.ID;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
