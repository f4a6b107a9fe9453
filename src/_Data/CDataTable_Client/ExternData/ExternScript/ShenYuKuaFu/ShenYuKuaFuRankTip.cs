/*
 * Popup that shows the top of the cross-server rank for the current kind. Awake saves
 * CurShenYuType and asks the server for that kind's rank. It then caches the widgets, subscribes
 * OnInitData to Event_ShenYuKuaFuRankUpdate and sets the title texts. Each update event rebuilds
 * the grid: three placeholder rows first, then the entries from the recharge or consume data, with
 * leftover rows hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Runtime.CompilerServices;


internal class ShenYuKuaFuRankTip : ComponentBase
{
    private ShenYuKuaFuData ShenYuKuaFuData { get { return GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData; } }

    private UIScrollView m_ScrollView;

    private UIGrid m_Grid;

    private GameObject m_RankItem;

    private UILabel m_MyRank;

    private UILabel m_MyRankValue;

    private UILabel m_TopLabel;

    private UILabel m_BottomLabel;

    private UISprite m_Title;

    /// <summary>
    /// Snapshot of CurShenYuType taken in Awake; OnInitData picks its data source from this
    /// snapshot, while InitTypeLabel reads the live value.
    /// </summary>
    private int m_CurShenYuType;

    public override void Awake()
    {
        this.m_CurShenYuType = this.ShenYuKuaFuData.CurShenYuType;
        CG_RequestShenYuRechargeRank_Ask tRankMsg = new CG_RequestShenYuRechargeRank_Ask();
        tRankMsg.RankKind = this.m_CurShenYuType;
        NetworkSystem.Instance.SendMessage(tRankMsg);

        InitInspector();
        OnEnable();
        InitTypeLabel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenYuKuaFuRankUpdate, OnInitData);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenYuKuaFuRankUpdate, OnInitData);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        AttributeList tAttrList = this.GetAttrList();
        List<GameObject> tObjList = tAttrList.m_lstGameObj;
        m_ScrollView = tObjList[0].GetComponent<UIScrollView>();
        m_Grid = tObjList[1].GetComponent<UIGrid>();
        m_RankItem = tObjList[2];
        m_Title = tObjList[3].GetComponent<UISprite>();

        List<UILabel> tLableList = tAttrList.m_lstLabel;
        m_MyRank = tLableList[0];
        m_MyRankValue = tLableList[1];
        m_TopLabel = tLableList[2];
        m_BottomLabel = tLableList[3];

        // 给页面资源添加上关闭事件
        List<UIButton> tBtnList = tAttrList.m_lstUIButton;
        // Button 0 is the only button wired here, and it closes the popup.
        tBtnList[0].onClick.Add(new EventDelegate(this.OnClickClose));
    }

    /// <summary>
    /// Runs on every rank update event, so it must cope with reusing rows created by an earlier
    /// call.
    /// </summary>
    private void OnInitData()
    {
        int iCur = 0;
        // 前三名
        for (int i = 0; i < 3; i++)
        {
            GameObject tRankItem = UITool.GetOrCreateGo(iCur, m_Grid.transform, m_RankItem);
            tRankItem.transform.name = (iCur + 1).ToString();
            ShenYuKuaFuRankItem tItemLogic = this.CheckAndAddComp<ShenYuKuaFuRankItem>(tRankItem, true, null);
            tItemLogic.OnInitData(null, iCur + 1);
            iCur++;
        }

        // 我的排名
        UIManager.SetLabel(m_MyRank, ShenYuKuaFuData.GetShowRankString(-1));
        UIManager.SetLabel(m_MyRankValue, "0");

        SMDShenYuRechargeRankData tRankData = null;
        // 107 selects ShenYuRechargeData; any other kind selects ShenYuConsumeData.
        if (this.m_CurShenYuType == 107)
        {
            tRankData = this.ShenYuKuaFuData.ShenYuRechargeData;
        }
        else
        {
            tRankData = this.ShenYuKuaFuData.ShenYuConsumeData;
        }

        // With no data the three placeholders remain, and the method returns before hiding extra
        // rows or repositioning the grid.
        if(tRankData == null)
        {
            return;
        }
        // 所有信息
        for (int i = 0; i < tRankData.RankUnit.Count; i++)
        {
            SMDShenYuRechargeRankUnit tUnit = tRankData.RankUnit[i];

            // This check comes before the Rank <= 0 skip, so the player's own labels update even
            // when their entry has no positive rank.
            if (ShenYuKuaFuData.IsMainPlayerData(tUnit.UserGuid))
            {
                // 数值
                UIManager.SetLabel(m_MyRank, ShenYuKuaFuData.GetShowRankString(tUnit.Rank));
                UIManager.SetLabel(m_MyRankValue, tUnit.RankValue.ToString());
            }

            if (tUnit.Rank <= 0)
                continue;

            // 排名
            GameObject tRankItem = null;
            // Ranks 1 to 3 overwrite the fixed child at Rank - 1 (rank 2 goes to child 1). Higher
            // ranks take the next free slot in list order, so units ranked 4 and 5 land in
            // children 3 and 4 and leave iCur at 5.
            if (tUnit.Rank < 4)
            {
                tRankItem = m_Grid.transform.GetChild(tUnit.Rank - 1).gameObject;
            }
            else
            {
                tRankItem = UITool.GetOrCreateGo(iCur, m_Grid.transform, m_RankItem);
                iCur++;
            }

            ShenYuKuaFuRankItem tRankItemLogic = this.CheckAndAddComp<ShenYuKuaFuRankItem>(tRankItem, true, null);
            tRankItemLogic.OnInitData(tUnit, tUnit.Rank);
        }

        // Hides every child from iCur on, which removes rows left over from a longer earlier list,
        // then relays out the grid and resets the scroll.
        UITool.SetChildActiveFalse(iCur, m_Grid.transform);
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    // 初始化顶部和底部Label Title
    private void InitTypeLabel()
    {
        // Reads the live CurShenYuType rather than the snapshot; the top and bottom texts and the
        // title sprite all switch on it.
        if(this.ShenYuKuaFuData.CurShenYuType == 107)
        {
            UIManager.SetLabel(m_TopLabel, StrDictionary.GetClientDictionaryString(40000005));
            UIManager.SetLabel(m_BottomLabel, StrDictionary.GetClientDictionaryString(40000008));

            UIManager.SetSprite(m_Title, "kuafu_title1");
        }
        else
        {
            UIManager.SetLabel(m_TopLabel, StrDictionary.GetClientDictionaryString(40000006));
            UIManager.SetLabel(m_BottomLabel, StrDictionary.GetClientDictionaryString(40000009));

            UIManager.SetSprite(m_Title, "kuafu_title2");
        }
    }

    // 关闭页面
    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(UIInfo.ShenYuKuaFuRankTip);
    }
}
