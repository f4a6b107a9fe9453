/*
 * Runs the server-opening activity window. It has a left column of tabs (boss first kill, ranking
 * tabs 1 to 10 and a recharge gift tab), a right panel with the player's rank, reward tags,
 * recommended ways to gain points and a countdown, and a pop-up full ranking list. Awake binds
 * widgets from the attribute lists, then OnEnable registers event handlers and Init chooses the
 * selected tab, requests its ranking from the server and draws the parts that need no ranking.
 * Ranking data reaches InitPanel through RefreshPanel or a tag click; InitPanel stores it in the
 * shared KaiFuActivityData and redraws rank info and reward tags. Init stores the starting tab in
 * PlayerDataPool.CurKaiFuPaiHangIndex, or reuses it when already positive, and OnClickClose resets
 * it to -1.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;

public class KaiFuActivityUI : ComponentBase
{
    //开服活动主界面
    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    GameObject m_Tag;

    UILabel m_TimeLabel;
    UILabel m_MyInfoTips;
    UILabel m_MyInfo;
    UILabel m_MyRank;

    GameObject m_TypeList;
    UILabel m_RecommendTips;
    UIGrid m_RecommendGrid;
    GameObject m_TextList;
    GameObject m_GetPathItem;

    GameObject m_Info;
    //开服活动右侧主界面
    GameObject m_RankInfo;
    //排名界面
    UIScrollView m_RankScrollView;
    UIGrid m_RankGrid;
    GameObject m_RankTag_1;
    GameObject m_RankTag_2;
    GameObject m_SpriteList;

    /// <summary>
    /// Ten tab objects in the same order as buttons 4 to 13 in InitAttr. The first six come from
    /// attribute objects 7 to 12 and the other four from 23, 24, 25 and 27.
    /// </summary>
    List<GameObject> TagListBtns = new List<GameObject>();

    /// <summary>
    /// Ranking rows of the selected tab, taken from KaiFuActivityData in InitPanel. MyRank indexes
    /// into this list, and ShowRank builds one list entry per row.
    /// </summary>
    List<SMDRankUnit> vCurRank = new List<SMDRankUnit>();

    //左侧标签栏的延展栏
    GameObject itemRoot01;

    GameObject itemRoot02;

    /// <summary>
    /// Holder passed with m_Grid to NGUITools.HideChildren and GetChild, so reward tag items are
    /// hidden and reused between redraws. itemRoot01 does the same for the recommend grid.
    /// </summary>
    GameObject itemRoot04;

    //折扣商店
    UILabel m_ZheKouShopName;
    GameObject m_ZheKouShopPanel;
    Animator m_ZheKouAnimator;

    GameObject m_noRankDataShowGo;

    public DateTime EndTime;

    string MyRankStr;

    //红点检测
    int nIndex = -1;

    /// <summary>
    /// Zero-based position of the main player in vCurRank, or -1 when absent. It is displayed as
    /// MyRank + 1, and 50 or more is treated as off the list.
    /// </summary>
    int MyRank = -1;

    /// <summary>
    /// Stage carried from one GetTagStage call to the next while UpdateTagList walks a tab's type
    /// list. Once it is 2, later claimable entries are demoted to 3 or 5. UpdateTagList resets it
    /// to -1 before each walk.
    /// </summary>
    int nTagStage = -1;

    /// <summary>
    /// ID of the reward entry that UpdateTagList draws first as claimable. The second pass skips
    /// this ID and marks entries with larger IDs as stage 3. GetTagStage overwrites it when called
    /// with IsUpdateIndex true.
    /// </summary>
    int CanOpenIndexId = -1;

    /// <summary>
    /// While true, UpdateRedPoint remembers the first ranking tab with a red point in
    /// m_FristRedIndex. Init switches to that tab once, on the first default selection, and then
    /// clears both fields.
    /// </summary>
    bool m_FristEnter = true;
    int m_FristRedIndex = -1;

    GameObject m_rankPanel;

    //更新时间
    int m_lastSecond = -1;

    GameObject m_bossFirstKillPanel;
    GameObject m_bossFirstKillTag;
    /// <summary>
    /// Temporary new badge on the boss first-kill tab. IsInitBossFirstKill sets it from a mission
    /// flag, and UpdateRightList hides it when that tab is selected.
    /// </summary>
    GameObject m_NewIcon;

    // 充值礼包
    GameObject m_RechargeGiftTag;
    GameObject m_RechargeGiftPanel;

    /// <summary>
    /// Scroll view of the left tab column. UpdateRightList moves it so the selected tab stays
    /// visible.
    /// </summary>
    UIScrollView m_TagsScrollView;
    UIGrid m_LeftBtnGrid;

    /// <summary>
    /// Shared per-player activity data. InitPanel writes the ranking into it, and the rest of the
    /// class reads stages, red points and rank texts from it.
    /// </summary>
    private KaiFuActivityData KaiFuActivityData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.KaiFuActivityData;
        }
    }

    /// <summary>
    /// InitAttr must run first because OnEnable and Init use the widgets it binds. OnEnable is
    /// called here directly, so handlers are registered and the first ranking request is sent
    /// during Awake.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot04 == null)
            itemRoot04 = UIManager.CreateEmptyNode(gameObject);

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// OnDisable is called here to unregister the five handlers that OnEnable registered.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
        m_FristRedIndex = -1;
        m_FristEnter = false;
    }
    /// <summary>
    /// Registers the handlers and runs Init. If IsInitBossFirstKill reports a new badge or red
    /// point, the boss first-kill tab (index 0) is selected instead and its panel is told to
    /// refresh.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBossFirstKillTabRedPoint, UpdateBossFirstKillRedPoint);
        CEventManager.Instance.RegisterEvent<SMDKaiFuPaiHangRankData>(EEventType.Event_UpdateKaiFuActivity, RefreshPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateKaiFuPaiHangRedPoint, CloseRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenKaiFuActivityZheKouShop,OnClickZheKouShopBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowRechargeRedPoint, ShowRechargeRedPoint);

        Init();

        if(IsInitBossFirstKill())
        {
            SetIndex(0);
            UpdateRightList();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBossFirstKill, null);
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBossFirstKillTabRedPoint, UpdateBossFirstKillRedPoint);
        CEventManager.Instance.UnRegisterEvent<SMDKaiFuPaiHangRankData>(EEventType.Event_UpdateKaiFuActivity, RefreshPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateKaiFuPaiHangRedPoint, CloseRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenKaiFuActivityZheKouShop,OnClickZheKouShopBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowRechargeRedPoint, ShowRechargeRedPoint);
    }

    /// <summary>
    /// Resetting CurKaiFuPaiHangIndex to -1 makes the next Init choose its default tab instead of
    /// the index stored when this window opened.
    /// </summary>
    public void OnClickClose()
    {
        UIManager.CloseUI(313);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        GameManager.gameManager.PlayerDataPool.CurKaiFuPaiHangIndex = -1;
    }

    /// <summary>
    /// Loads a ranking reply by storing the rows, finding the player's position, then redrawing
    /// rank info and the tab highlight. isFromClickTag goes to UpdateRightList so a clicked column
    /// does not scroll. Reward tags, texture and recommendations are skipped while the boss
    /// first-kill tab (index 0) is selected, since that tab shows its own panel.
    /// </summary>
    public void InitPanel(SMDKaiFuPaiHangRankData vRank, bool isFromClickTag = false)
    {
        // Reset before each redraw so a threshold from a previously shown tab does not carry over.
        // GetTagStage may replace it during UpdateTagList.
        CanOpenIndexId = 1000;
        KaiFuActivityData.SetRankUnitList(vRank.RankList);
        vCurRank = KaiFuActivityData.RankUnitList;
        MyRank = KaiFuActivityData.GetMyRank();

        UpdateRightMyRankInfo();
        UpdateRightList(isFromClickTag);

        if (nIndex != 0)
        {
            // Stage 0, not -1, makes UpdateTagList compute real reward stages now that the ranking
            // is known. Init passes -1 before any data arrives, which draws every tag with stage
            // -1.
            UpdateTagList(0);
            UpdateTexture();
            UpdateRecommend();
        }
    }

    public void RefreshPanel(SMDKaiFuPaiHangRankData vRank)
    {
        InitPanel(vRank);
        UpdateRedPoint();
    }

    /// <summary>
    /// Hides the red point of the ranking tab whose child name is nCurIndex.
    /// </summary>
    public void CloseRedPoint(int nCurIndex)
    {
        m_TypeList.transform.Find(nCurIndex + "/RedPoint").gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the recommended ways to gain points from the selected tab's Tab_KaiFuPaiHang row.
    /// There are four marker sprites named 1 to 4, and recommend entry i lights sprite i + 1;
    /// negative entries are skipped. A recommend ID with no Tab_GetPathBase row ends the method
    /// early, so the grid is not repositioned and the shop-state event is not fired.
    /// </summary>
    public void UpdateRecommend()
    {
        Tab_KaiFuPaiHang vTab = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(nIndex);
        if (vTab != null)
        {
            NGUITools.HideChildren(m_RecommendGrid, itemRoot01);
            m_RecommendTips.text = vTab.RecommendName;

            for (int i = 1; i <= 4; i++)
            {
                m_SpriteList.transform.Find(i.ToString()).gameObject.SetActive(false);
            }

            for (int i = 0; i < vTab.RecommendList.Count; i++)
            {
                if (vTab.RecommendList[i] >= 0)
                {
                    Tab_GetPathBase vCfg = DataInstance<Tab_GetPathBase>.Instance.GetDataById(vTab.RecommendList[i]);
                    if (vCfg == null)
                        return;
                    m_SpriteList.transform.Find((i + 1).ToString()).gameObject.SetActive(true);
                    GameObject itemGO = NGUITools.GetChild(m_RecommendGrid.gameObject, itemRoot01, m_GetPathItem);
                    this.CheckAndAddComp<GetPathItem>(itemGO, true).InitItem(vCfg, vTab.ItemId);
                }
            }
            m_RecommendGrid.Reposition();
        }
        // Tells the recommend items whether today's discount-shop items are still on sale. The
        // flag is the negation of CheckCurZheKouShopIsSellOut.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetGetPathItemTuiJianState,!CheckCurZheKouShopIsSellOut());
    }

    /// <summary>
    /// Shows only the banner texture of the selected tab. Children are looked up by the names 1 to
    /// childCount, and no texture is shown for index 11 or above.
    /// </summary>
    public void UpdateTexture()
    {
        for (int i = 0; i < m_TextList.transform.childCount; i++)
        {
            m_TextList.transform.Find((i + 1).ToString()).gameObject.SetActive(false);
        }
        if (nIndex < 11)
        {
            m_TextList.transform.Find(nIndex.ToString()).gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Highlights the selected left tab and scrolls the column to it unless the change came from a
    /// click. It then switches the right side between the rank panel, the boss first-kill panel and
    /// the recharge gift panel. Left children are found by the names 0 to childCount - 1.
    /// </summary>
    public void UpdateRightList(bool isFromClickTag = false)
    {
        Transform childT = m_TypeList.transform;
        for (int i = 0; i < childT.childCount; i++)
        {
            childT.Find(i + "/ActiveBg").gameObject.SetActive(false);
            childT.Find(i + "/Bg").gameObject.SetActive(true);
        }
        childT.Find(nIndex + "/ActiveBg").gameObject.SetActive(true);
        childT.Find(nIndex + "/Bg").gameObject.SetActive(false);
		
		//排行榜需要根据选中ID移动到顶端
        if(!isFromClickTag){
            // Row used for scrolling: the recharge gift tag is row 0 and ranking tab n is row n +
            // 1. Rows are 64 high and the view is 552, so the column scrolls only when (row + 1) *
            // 64 passes 552. Example: nIndex 8 gives row 9 and 640, so y becomes -7 + 88 = 81 and
            // clipOffset.y becomes -88, keeping the clip area in place. nIndex 5 gives 448 and
            // resets to the top.
            int curOffsetTagIndex = -1;
            if(nIndex == (int)FirstKill.KaiFuActivityType.KAIFU_RECHARGEGIFT)
                curOffsetTagIndex = 0;
            else
                curOffsetTagIndex = nIndex + 1;
            //邪罗王属于第一大类，BossTag单独会超出当前的Scrollview大小，所以需要调整位置
            if((curOffsetTagIndex + 1) * 64 <= 552)//552高度为视野最大值
            {
                m_TagsScrollView.transform.localPosition = new Vector3(-532,-7,0);
                m_TagsScrollView.panel.clipOffset = new Vector2(0, 0);
            }
            else
            {
                m_TagsScrollView.transform.localPosition = new Vector3(-532,-7 + ((curOffsetTagIndex + 1) * 64 - 552),0);
                m_TagsScrollView.panel.clipOffset = new Vector2(0, -((curOffsetTagIndex + 1) * 64 - 552));
            }
        }
        // The boss first-kill tab replaces the rank panel with its own panel.
        m_rankPanel.SetActive(nIndex != (int)FirstKill.KaiFuActivityType.KAIFU_BOSS_FIRST_KILL);
        m_bossFirstKillPanel.SetActive(nIndex == (int)FirstKill.KaiFuActivityType.KAIFU_BOSS_FIRST_KILL);
        // 新图标的消除
        if(nIndex == (int)FirstKill.KaiFuActivityType.KAIFU_BOSS_FIRST_KILL && m_NewIcon.activeSelf)
        {
            // Selecting the boss tab clears its new badge. The server is sent CG_CancelNewIcon_Ask
            // only when the function's mission flag lies in the acting-icon range and is set. A
            // missing Tab_FunctionBase row returns here, before the recharge panel state below is
            // updated.
            var nFuncIcon = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)DefaultValue.KaiFuBossFirstKillTabId);
            if (nFuncIcon == null)
                return;

             // New图标 不可保存只是临时 具体流程需要发协议
            if (nFuncIcon.MFId >= (int)EMissionFlagId.EFlag_ActingStartIconBegin && nFuncIcon.MFId <= (int)EMissionFlagId.EFlag_ActingStartIconEnd)
            {
                var nMissionsMgr = GameManager.gameManager.MissionManager.Missions;
                if (nFuncIcon.IsShowNewIcon && nMissionsMgr.GetMissionFlagById((EMissionFlagId)nFuncIcon.MFId))
                {
                    var msg = new CG_CancelNewIcon_Ask();
                    msg.MFId = nFuncIcon.MFId;
                    NetworkSystem.Instance.SendMessage(msg);
                }
            }
            

            m_NewIcon.SetActive(false);
        }
        // 充值礼包panel
        m_RechargeGiftPanel.SetActive(nIndex == (int)FirstKill.KaiFuActivityType.KAIFU_RECHARGEGIFT);
        // The recharge gift tab shares the right side, so the rank panel activated above is hidden
        // again.
        if(nIndex == (int)FirstKill.KaiFuActivityType.KAIFU_RECHARGEGIFT)
        {
            m_rankPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Decides whether the window should open on the boss first-kill tab. If the function is not
    /// yet open, the tag is hidden, the grid re-laid out and false returned. Otherwise the tag is
    /// shown, the new badge follows the function's mission flag, and the result is true when that
    /// flag applies and is set or when KaiFuActivityData reports a boss red point. A missing
    /// Tab_FunctionBase row returns false before the tag is touched.
    /// </summary>
    private bool IsInitBossFirstKill()
    {
        bool nRedPoint = false;
        if(!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionType.EFUNCTION_KAIFUBOSS))
        {
            m_bossFirstKillTag.SetActive(false);
            m_TypeList.GetComponent<UIGrid>().Reposition();
            return false;
        }

        var nFuncIcon = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)DefaultValue.KaiFuBossFirstKillTabId);
        if (nFuncIcon == null)
            return false;

        // New图标 不可保存只是临时 具体流程需要发协议
        if (nFuncIcon.MFId >= (int)EMissionFlagId.EFlag_ActingStartIconBegin && nFuncIcon.MFId <= (int)EMissionFlagId.EFlag_ActingStartIconEnd)
        {
            var nMissionsMgr = GameManager.gameManager.MissionManager.Missions;
            if(nFuncIcon.IsShowNewIcon)
            {
                m_NewIcon.SetActive(nMissionsMgr.GetMissionFlagById((EMissionFlagId)nFuncIcon.MFId));
                nRedPoint = nMissionsMgr.GetMissionFlagById((EMissionFlagId)nFuncIcon.MFId);
            }
            
        }
        
        m_bossFirstKillTag.SetActive(true);
        m_TypeList.GetComponent<UIGrid>().Reposition();

        // 红点
        if(KaiFuActivityData.CheckBossFirstKillRedPoint())
            nRedPoint = true;

        return nRedPoint;
    }
    /// <summary>
    /// Chooses the starting tab, refreshes lock and red-point marks, requests that tab's ranking
    /// and draws the parts that need no ranking data. A stored positive CurKaiFuPaiHangIndex takes
    /// priority over the default; otherwise the current nIndex is stored there.
    /// </summary>
    public void Init()
    {
        Transform childT = m_TypeList.transform;
        // Ranking tabs are children named 1 to 10, and stage 0 from KaiFuActivityData shows the
        // lock.
        for (int i = 1; i < 11; i++)
        {
            int nStage = KaiFuActivityData.GetPaiHangTabStage(i);
            childT.Find(i + "/IsLock").gameObject.SetActive(nStage == 0);
        }
        bool nGetFlag = false;
        // nIndex is -1 only before the first Init on this instance, so nGetFlag marks a default
        // choice.
        if (nIndex == -1)
        {
            nGetFlag = true;
            nIndex = (int)FirstKill.KaiFuActivityType.KAIFU_GETTASKPOINT; //第一个激活的index;
        }

        if(GameManager.gameManager.PlayerDataPool.CurKaiFuPaiHangIndex > 0)
            nIndex = GameManager.gameManager.PlayerDataPool.CurKaiFuPaiHangIndex;
        else
            GameManager.gameManager.PlayerDataPool.CurKaiFuPaiHangIndex = nIndex;

        UpdateRedPoint();
        UpdateBossFirstKillRedPoint();
        ShowRechargeRedPoint();
        SetRechargeTagLockState();

        //请求开服给活动数据
        var msg = new CG_GetKaiFuPaiHang_Ask();
        // On the first default choice, switches to the first ranking tab that UpdateRedPoint found
        // with a red point. This runs after CurKaiFuPaiHangIndex was written, so the stored index
        // keeps the earlier value.
        if (nGetFlag && m_FristEnter && m_FristRedIndex != -1)
        {
            nIndex = m_FristRedIndex;
            m_FristRedIndex = -1;
            m_FristEnter = false;
        }
        // The request names the tab by the RankId column of its Tab_KaiFuPaiHang row.
        msg.RankId = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(nIndex).RankId;
        NetworkSystem.Instance.SendMessage(msg);

        // -1 draws reward tags without stages, because no ranking has been loaded yet.
        UpdateTagList(-1);
        UpdateRightList();
        UpdateTexture();
        UpdateRecommend();
    }

    /// <summary>
    /// Binds widgets by fixed positions in the prefab's attribute lists and by child paths, so
    /// reordering a list changes which object each field gets. Buttons 4 to 13 pass
    /// TagListBtns[0..9] to OnClickTag, so the two lists must stay aligned.
    /// </summary>
    private void InitAttr()
    {
        AttributeList vAttrList = GetAttrList();
        List<GameObject> vGoList = vAttrList.m_lstGameObj;
        List<UILabel> vLabelList = vAttrList.m_lstLabel;

        m_ScrollView = vGoList[0].GetComponent<UIScrollView>();
        m_Grid = vGoList[1].GetComponent<UIGrid>();
        m_Tag = vGoList[2];

        m_RecommendGrid = vGoList[3].GetComponent<UIGrid>();
        m_GetPathItem = vGoList[4];

        m_RankScrollView =vGoList[5].GetComponent<UIScrollView>();
        m_RankGrid = vGoList[6].GetComponent<UIGrid>();

        for(int i = 7; i <= 12; ++i)
        {
            TagListBtns.Add(vGoList[i]);
        }
        
        //邪罗王按钮
        TagListBtns.Add(vGoList[23]);
        TagListBtns.Add(vGoList[24]);
        TagListBtns.Add(vGoList[25]);
        TagListBtns.Add(vGoList[27]);

        m_ZheKouShopPanel = vGoList[13];
        m_noRankDataShowGo = vGoList[15];
        m_Info = vGoList[16];
        m_rankPanel = vGoList[17];
        m_bossFirstKillPanel = vGoList[18];
        // The BossFirstKillPanel and RechargeGiftPanel components are attached once here, at bind
        // time.
        this.CheckAndAddComp<BossFirstKillPanel>(m_bossFirstKillPanel, true);
        m_bossFirstKillTag = vGoList[19];
        m_NewIcon = vGoList[20];

        //充值礼包
        m_RechargeGiftTag = vGoList[21];
        m_RechargeGiftPanel = vGoList[22];
        this.CheckAndAddComp<RechargeGiftPanel>(m_RechargeGiftPanel, true);

        m_TagsScrollView = vGoList[26].GetComponent<UIScrollView>();
        m_LeftBtnGrid = m_TagsScrollView.transform.Find("TagList").GetComponent<UIGrid>();

        m_TimeLabel = vLabelList[0];
        m_MyInfoTips = vLabelList[1];
        m_MyInfo = vLabelList[2];
        m_MyRank = vLabelList[3];
        m_RecommendTips = vLabelList[4];

        List<UIButton> vUiList = vAttrList.m_lstUIButton;
        vUiList[0].onClick.Add(new EventDelegate(CloseRank));
        vUiList[1].onClick.Add(new EventDelegate(OnClickClose));
        vUiList[2].onClick.Add(new EventDelegate(OnClickHelp));
        vUiList[3].onClick.Add(new EventDelegate(ShowRank));

        for(int i = 4; i <= 13; i++)
        {
            vUiList[i].onClick.Add(new EventDelegate(OnClickTag,TagListBtns[i - 4]));
        }
        vUiList[14].onClick.Add(new EventDelegate(OnClickBossFirstKillTag));

        // 充值礼包
        vUiList[15].onClick.Add(new EventDelegate(RechargeGiftTabClick)); 

        m_TypeList = transform.Find("Scroll View/TagList").gameObject;
        m_TextList = transform.Find("MainPanel/RankPanel/TextureList").gameObject;
        m_RankInfo = transform.Find("MainPanel/RankPanel/RankInfo").gameObject;
        m_RankTag_1 = transform.Find("MainPanel/RankPanel/RankInfo/RankTag_1").gameObject;
        m_RankTag_2 = transform.Find("MainPanel/RankPanel/RankInfo/RankTag_2").gameObject;
        m_SpriteList = transform.Find("MainPanel/RankPanel/RecommendInfo/Grid").gameObject;

        // The left column is ordered by SortLeftBtns instead of by name.
        m_LeftBtnGrid.sorting = UIGrid.Sorting.Custom;
        m_LeftBtnGrid.onCustomSort = SortLeftBtns;
    }

    //按表格配置排序
    private int SortLeftBtns(Transform a, Transform b)
    {
        // Children are named after their Tab_KaiFuPaiHang ID, and the difference of their SortId
        // values orders them. For example, SortId 3 against 5 gives -2 and puts a first. A
        // non-numeric name or a missing row returns -1.
        int aTagId = -1;
        if (!int.TryParse(a.name, out aTagId))
        {
            return -1;
        }
        int bTagId = -1;
        if (!int.TryParse(b.name, out bTagId))
        {
            return -1;
        }

        Tab_KaiFuPaiHang acfg = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(aTagId);
        Tab_KaiFuPaiHang bcfg = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(bTagId);

        if (acfg == null || bcfg == null)
            return -1;

        return acfg.SortId - bcfg.SortId;
    }

    /// <summary>
    /// Opened through Event_OpenKaiFuActivityZheKouShop. The ZheKouShopUI component is added on
    /// first use, then the panel is shown.
    /// </summary>
    private void OnClickZheKouShopBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        this.CheckAndAddComp<ZheKouShopUI>(m_ZheKouShopPanel, true);
        m_ZheKouShopPanel.SetActive(true);
    }

    public void CloseRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        m_RankInfo.SetActive(false);
    }
    /// <summary>
    /// Fills and pops up the full ranking of the selected tab from vCurRank, then shows the
    /// player's own row underneath.
    /// </summary>
    public void ShowRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);

        if (vCurRank.Count > 0)
        {
            m_noRankDataShowGo.SetActive(false);
        }
        else
        {
            m_noRankDataShowGo.SetActive(true);
        }
        int ownerId = 0;
        // When the last row belongs to the main player, it is left out of the list built below and
        // appears only in the MyRank area.
        if (vCurRank.Count != 0 && vCurRank[vCurRank.Count - 1].Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            ownerId = 1;


        // index counts the items actually created, so rows without unit data leave no gap. Items
        // beyond it are deactivated.
        int index = 0;
        for (int i = 0; i < vCurRank.Count - ownerId; i++)
        {
            if (KaiFuActivityData.GetRankUnitDataByIndex(i) != null)
            {
                GameObject itemGO = UITool.GetOrCreateGo(index, m_RankGrid.transform, m_RankTag_1);
                this.CheckAndAddComp<KaiFuPaiHangTipInfo>(itemGO, true).OnInit(nIndex, i, MyRank);
                index++;
            }
        }
        UITool.SetChildActiveFalse(index, m_RankGrid.transform);


        m_RankInfo.transform.Find("1").gameObject.SetActive(true);
        m_RankInfo.transform.Find("2").gameObject.SetActive(false);


        Transform child = m_RankInfo.transform.Find("1/Lvl");
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), KaiFuActivityData.GetPaiHangTipTitle(nIndex));
        }

        // The six medal icons start hidden, and only a top-three position turns one back on below.
        m_RankInfo.transform.Find("MyRank/1/Num1").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/1/Num2").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/1/Num3").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/2/Num1").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/2/Num2").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/2/Num3").gameObject.SetActive(false);


        // Both branches show the MyRank/2 block and write MyRankStr into MyRank/1/Rank. An
        // off-list player (-1 or 50 and above) gets a fixed text. Otherwise the 1-based position
        // is shown, and MyRank 0, 1 or 2 lights Num1, Num2 or Num3; for example, MyRank 1 shows 2
        // with Num2.
        if (MyRank == -1 || MyRank >= 50)
        {
            m_RankInfo.transform.Find("MyRank/1").gameObject.SetActive(false);
            m_RankInfo.transform.Find("MyRank/2").gameObject.SetActive(true);
            m_RankInfo.transform.Find("MyRank/2/Label1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662375);
            m_RankInfo.transform.Find("MyRank/2/Name").GetComponent<UILabel>().text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
            m_RankInfo.transform.Find("MyRank/1/Rank").GetComponent<UILabel>().text = MyRankStr;
        }
        else
        {
            m_RankInfo.transform.Find("MyRank/1").gameObject.SetActive(false);
            m_RankInfo.transform.Find("MyRank/2").gameObject.SetActive(true);
            if (MyRank < 3)
                m_RankInfo.transform.Find("MyRank/2/Num" + (MyRank + 1)).gameObject.SetActive(true);
            m_RankInfo.transform.Find("MyRank/2/Label1").GetComponent<UILabel>().text = (MyRank + 1).ToString();
            m_RankInfo.transform.Find("MyRank/2/Name").GetComponent<UILabel>().text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
            m_RankInfo.transform.Find("MyRank/1/Rank").GetComponent<UILabel>().text = MyRankStr;
        }



        //动画
        UIAnimationUtil.AddPopUIAnimation(AttachAnim.Left, m_RankInfo);

        //排行界面处理
        m_RankGrid.Reposition();
        m_RankScrollView.ResetPosition();

    }

    /// <summary>
    /// Rebuilds the selected tab's reward tags in two passes that share nTagStage and
    /// CanOpenIndexId through GetTagStage. The first pass places the first claimable entry (stage
    /// 2) at the top, or stage 5 if its type's mission bit is set, then stops. The second pass adds
    /// the rest with IsUpdateIndex false and skips the ID already placed. Stage -1 forces every tag
    /// to -1, so the first pass places nothing.
    /// </summary>
    public void UpdateTagList(int Stage = -1)
    {
        NGUITools.HideChildren(m_Grid, itemRoot04);
        Tab_KaiFuPaiHang vTab = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(nIndex);
        if (vTab == null)
            return;
        nTagStage = -1;
        for (int j = 0; j < vTab.TypeList.Count; ++j)
        {
            Tab_KaiFuPaiHangType vData = DataInstance<Tab_KaiFuPaiHangType>.Instance.GetDataById(vTab.TypeList[j]);
            if (vData != null)
            {

                int TagStage = GetTagStage(vData);
                if (Stage == -1)
                {
                    TagStage = -1;
                }
                if (TagStage == 2)
                {
                    // The bit index is vData.ID / 100, the same type number that GetTagStage uses.
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_KaiFuPaiHang).GetBitFlag(vData.ID / 100))
                    {
                        TagStage = 5;
                    }
                    GameObject itemGO = NGUITools.GetChild(m_Grid.gameObject, itemRoot04, m_Tag);
                    this.CheckAndAddComp<KaiFuActivityTag>(itemGO, true).Init(vData, TagStage);
                    break;
                }
            }
        }
        for (int i = 0; i < vTab.TypeList.Count; ++i)
        {
            Tab_KaiFuPaiHangType vData = DataInstance<Tab_KaiFuPaiHangType>.Instance.GetDataById(vTab.TypeList[i]);
            if (vData != null)
            {

                int TagStage = GetTagStage(vData, false);
                // Entries with an ID larger than the claimable one are drawn as stage 3.
                if (CanOpenIndexId < vData.ID)
                {
                    TagStage = 3;
                }
                if (Stage == -1)
                {
                    TagStage = -1;
                }
                if (vData.ID != CanOpenIndexId)
                {
                    GameObject itemGO = NGUITools.GetChild(m_Grid.gameObject, itemRoot04, m_Tag);
                    this.CheckAndAddComp<KaiFuActivityTag>(itemGO, true).Init(vData, TagStage);
                }
            }

        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    public void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        // Dictionary text stores line breaks as a backslash followed by n. They are turned into
        // real newlines before the help box opens.
        var desc = StrDictionary.GetClientDictionaryString(13002).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(desc, StrDictionary.GetClientDictionaryString(13001), NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// Refreshes the countdown to the selected tab's end. EndTime is the server open date at
    /// midnight plus the tab's EndDays. If the tab has no row, EndTime keeps its previous value.
    /// </summary>
    public override void Update()
    {
        
        DateTime vServer = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,GameManager.gameManager.ServerCfg.ServerOpenDate.Month,GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        Tab_KaiFuPaiHang  vTab = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(nIndex);
        if(vTab != null)
        {
            EndTime = vServer.AddDays(vTab.EndDays);
        }
        //更新时间
        DateTime vTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
        // CurServerTime is multiplied by 10000 to get DateTime ticks of 100 ns, so the value is
        // read as milliseconds counted from DateTime's zero point.
        if (EndTime > vTime)
        {
            TimeSpan vDiff = EndTime - vTime;
            // Text is rebuilt only when the seconds part changes. Leading zero units are dropped:
            // 1 day 2 h 3 min 4 s prints all four parts, 0 days 0 h 5 min 7 s prints only minutes
            // and seconds, and inner zeros are kept.
            if (m_lastSecond != vDiff.Seconds)
            {
                StringBuilder vBuild = MyStrBuilder.Get();
                if (vDiff.Days != 0)
                {
                    vBuild.Append(vDiff.Days);
                    vBuild.Append(Utils.Day);
                    vBuild.Append(vDiff.Hours);
                    vBuild.Append(Utils.Hour);
                    vBuild.Append(vDiff.Minutes);
                    vBuild.Append(Utils.Minute);
                    vBuild.Append(vDiff.Seconds);
                    vBuild.Append(Utils.Second);
                }
                else if (vDiff.Hours != 0)
                {
                    vBuild.Append(vDiff.Hours);
                    vBuild.Append(Utils.Hour);
                    vBuild.Append(vDiff.Minutes);
                    vBuild.Append(Utils.Minute);
                    vBuild.Append(vDiff.Seconds);
                    vBuild.Append(Utils.Second);
                }
                else if (vDiff.Minutes != 0)
                {
                    vBuild.Append(vDiff.Minutes);
                    vBuild.Append(Utils.Minute);
                    vBuild.Append(vDiff.Seconds);
                    vBuild.Append(Utils.Second);
                }
                else
                {
                    vBuild.Append(vDiff.Seconds);
                    vBuild.Append(Utils.Second);
                }
                var result = vBuild.ToString();
                MyStrBuilder.Recycle(vBuild);
                m_TimeLabel.text = result;
                m_lastSecond = vDiff.Seconds;
            }
        }
        else
        {
            // At or after the end time, a fixed dictionary text replaces the countdown.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
        }
    }

    /// <summary>
    /// Works out the display stage of one reward entry. The type number is ID / 100, so ID 512
    /// gives type 5, and stages -1, 0 and 1 from KaiFuActivityData are returned unchanged.
    /// Otherwise the entry is stage 2 when the player is within PaiHangIndex (if one is set) and
    /// their value reaches the goal, else 4; having no rank gives 4 at once. The result depends on
    /// nTagStage from earlier calls in the same walk.
    /// </summary>
    public int GetTagStage(Tab_KaiFuPaiHangType vTab,bool IsUpdateIndex = true)
    {
        int typeId = vTab.ID / 100;
        int stage = KaiFuActivityData.GetPaiHangTabStage(typeId);

        if(stage == -1 || stage == 0 || stage == 1)
        {
            nTagStage = stage;
            return stage;
        }

		if (MyRank == -1)
			return 4;

		// Types 4, 5 and 10 are scored by LongParam1 and all other types by IntParam1, both read
		// from the player's own row.
		long MyValue = vCurRank[MyRank].IntParam1;
		if(typeId == 5 || typeId == 4 || typeId == 10)
		{
			MyValue = vCurRank[MyRank].LongParam1;
		}

		bool CheckFlag = true;

		int value;
		// Entries whose ID ends in 6 use the second goal and all others the first; ID 516, for
		// example, compares against GoalList[1].
		if(vTab.ID % 10 == 6)
		{
			value = vTab.GoalList[1];
		}
		else
		{
			value = vTab.GoalList[0];
		}

		// PaiHangIndex -1 means there is no rank limit. Otherwise MyRank is zero-based, so
		// PaiHangIndex 10 admits MyRank 0 to 9, the top ten.
		bool bFlag = vTab.PaiHangIndex == -1 || (vTab.PaiHangIndex != -1 && MyRank < vTab.PaiHangIndex);      //万魂幡和开服礼包已达成条件
		if (bFlag && MyValue >= value && CheckFlag)
		{
			if (IsUpdateIndex)
			{
				CanOpenIndexId = vTab.ID;
			}
			CheckFlag = false;
			stage = 2;                      //可领取条件
		}
		else
		{
			stage = 4;
		}

        // Once a claimable entry has been seen, another claimable one shows as 3. Any entry not at
        // stage 4 whose type bit is set in the EMD_KaiFuPaiHang mission data shows as 5. Before
        // that point, any stage but 4 is remembered in nTagStage.
        if(nTagStage == 2)
		{
            if(stage == 2)
            {
                stage = 3;
            }

			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_KaiFuPaiHang).GetBitFlag(typeId) && stage != 4)
			{
                stage = 5; //已领取
            }
		}
        else if(stage != 4)
        {
            nTagStage = stage;
        }

        return stage;
    }

    /// <summary>
    /// Writes the rank line (no rank, position 51 or worse, or the 1-based position) and caches
    /// MyRankStr for ShowRank. It must run after MyRank is set.
    /// </summary>
    public void UpdateRightMyRankInfo()
    {
        m_Info.SetActive(true);
        if (MyRank == -1)
        {
            m_MyRank.text = StrDictionary.GetClientDictionaryString(1669184);
        }
        else if (MyRank >= 50)
        {
            m_MyRank.text = StrDictionary.GetClientDictionaryString(1669185);
        }
        else
        {
            m_MyRank.text = StrDictionary.GetClientDictionaryString(1669186,MyRank + 1);
        }

        MyRankStr = KaiFuActivityData.GetMyRankInfoValue(nIndex, MyRank);

        UIManager.SetLabel(m_MyInfo, MyRankStr);

        UIManager.SetLabel(m_MyInfoTips, KaiFuActivityData.GetMyRankInfoTipType(nIndex));

    }

    public void SetIndex(int value)
    {
        nIndex = value;
    }

    /// <summary>
    /// Tab child names are their ranking index. A locked tab opens UI 511 with a callback that
    /// fires Event_OpenKaiFuActivityTip with that index. An unlocked tab reads the cached ranking
    /// list by 1-based tab index, so tab 3 reads vPaiHang[2]; an index past the end is logged and
    /// ignored.
    /// </summary>
    public void OnClickTag(GameObject go)
    {
        //活动未开启，跳转
        if (go.transform.Find("IsLock").gameObject.activeSelf)
        {
            UIManager.ShowUI(511, delegate (bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenKaiFuActivityTip, int.Parse(go.name));
            });
        }
        else
        {
            List<SMDKaiFuPaiHangRankData> vPaiHang = GameManager.gameManager.PlayerDataPool.GetKaiFuPaiHangRank();
            int index = int.Parse(go.name);
            if(index <= vPaiHang.Count)
            {
                SetIndex(index);
                InitPanel(vPaiHang[index - 1], true);
                // With no argument, this calls the parameterless private overload, which only
                // refreshes lock marks. C# prefers a candidate that needs no default arguments
                // over UpdateTagList(int Stage = -1).
                UpdateTagList();
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetGetPathItemTuiJianState,!CheckCurZheKouShopIsSellOut());
            }
            else
            {
                Debug.LogError(string.Format("KaiFuActivityUI index:{0}, lstCount:{1}", index, vPaiHang.Count));
            }
        }


        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Clears the server-side new mark, selects the boss first-kill tab as index 0 and fires
    /// Event_UpdateBossFirstKill for its panel. It then redraws with isFromClickTag true so the
    /// column does not scroll, and UpdateRightList hides the new badge.
    /// </summary>
    public void OnClickBossFirstKillTag()
    {
        var nFuncIcon = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)DefaultValue.KaiFuBossFirstKillTabId);
        if (nFuncIcon == null)
            return;

        // New图标 不可保存只是临时 具体流程需要发协议
        if (nFuncIcon.MFId >= (int)EMissionFlagId.EFlag_ActingStartIconBegin && nFuncIcon.MFId <= (int)EMissionFlagId.EFlag_ActingStartIconEnd)
        {
            var nMissionsMgr = GameManager.gameManager.MissionManager.Missions;
            if (nFuncIcon.IsShowNewIcon && nMissionsMgr.GetMissionFlagById((EMissionFlagId)nFuncIcon.MFId))
            {
                var msg = new CG_CancelNewIcon_Ask();
                msg.MFId = nFuncIcon.MFId;
                NetworkSystem.Instance.SendMessage(msg);
            }
        }

        SetIndex(0);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBossFirstKill);
        UpdateRightList(true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    // 充值礼包
    private void RechargeGiftTabClick()
    {
        // 活动开启条件
        if(!BRechargeGiftOpen())
        {
            // Below the required level, only a tip is shown and the selected tab stays as it was.
            MessageTipManager.ShowTips(30040100);
        }
        else
        {
            // Selects the recharge gift tab without scrolling and fires Event_UpdateRechargeModel
            // for its panel.
            SetIndex((int)FirstKill.KaiFuActivityType.KAIFU_RECHARGEGIFT);
            UpdateRightList(true);

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRechargeModel);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }

        // The lock mark is refreshed on every click, whether the tab opened or not, so it follows
        // the current level.
        SetRechargeTagLockState();
    }

    private void SetRechargeTagLockState()
    {
        m_RechargeGiftTag.transform.Find("IsLock")?.gameObject.SetActive(!BRechargeGiftOpen());
    }

    /// <summary>
    /// The recharge gift tab opens at FirstKill.RechargeGift.LEVEL and above.
    /// </summary>
    private bool BRechargeGiftOpen()
    {
        return GameManager.gameManager.PlayerDataPool.AttrData.Level >= (int)FirstKill.RechargeGift.LEVEL;
    }

    // 充值礼包红点提示
    private void ShowRechargeRedPoint()
    {
        var nRedPoint = GameManager.gameManager.UpAndRedPointManager.CheckRechargeGiftRedPoint();
        m_RechargeGiftTag.transform.Find("RedPoint")?.gameObject.SetActive(nRedPoint);
    }

    /// <summary>
    /// The boss first-kill tab is child 0 of the tab list.
    /// </summary>
    public void UpdateBossFirstKillRedPoint()
    {
        bool value = KaiFuActivityData.CheckBossFirstKillRedPoint();
        m_TypeList.transform.Find("0/RedPoint").gameObject.SetActive(value);
    }

    /// <summary>
    /// Sets the red points of ranking tabs 1 to 10 from KaiFuActivityData. During the first entry
    /// only, it records the lowest-numbered red tab in m_FristRedIndex for Init.
    /// </summary>
    public void UpdateRedPoint()
    {
        Transform childT = m_TypeList.transform;
        for(int i = 1; i < 11; ++i)
        {
            childT.Find(i + "/RedPoint").gameObject.SetActive(false);
            if (KaiFuActivityData.CheckPaiHangTabRedPoint(i))
            {
                if (m_FristEnter && m_FristRedIndex == -1)
                {
                    m_FristRedIndex = i;
                }
                childT.Find(i + "/RedPoint").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Returns false as soon as one discount-shop row ending less than a full day from now still
    /// has stock, and true otherwise, including when no row falls in that window. A row's day is
    /// the open date plus KaiFuPaiHangId days. Example: KaiFuPaiHangId 3, with 2 days 15 h passed
    /// since the open date, leaves 9 h and Days 0, so that row is checked. A row with no unit, or
    /// with BuyCount different from MaxCount, counts as still in stock.
    /// </summary>
    private bool CheckCurZheKouShopIsSellOut()
    {
        DateTime vServer = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,GameManager.gameManager.ServerCfg.ServerOpenDate.Month,GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        DateTime vData;
        DateTime vTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
        TimeSpan vDiff;

        List<Tab_ZheKouShangDian> _list = DataInstance<Tab_ZheKouShangDian>.Instance.ListData;

        for(int i = 0; i < _list.Count; i++)
        {
            vData = vServer.AddDays(_list[i].KaiFuPaiHangId);
            if(vData > vTime)
            {
                vDiff = vData - vTime;
                if (vDiff.Days == 0)
                {
                    //折扣商店当前开服活动的身上礼包是否已售罄
                    SMDZheKouShangDianUnit _unit = GameManager.gameManager.PlayerDataPool.GetZheKouShangDianUnit(_list[i].ID);
                    if (_unit == null || _unit.BuyCount != _list[i].MaxCount)
                        return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Refreshes only the lock marks of ranking tabs 1 to 10. Stage 0 locks, stages 1 and 6 unlock,
    /// and any other stage leaves the mark unchanged.
    /// </summary>
    private void UpdateTagList()
    {
        var childT = m_TypeList.transform;
        for(int i = 1; i < 11; ++i)
        {
            switch(KaiFuActivityData.GetPaiHangTabStage(i))
            {
                case 0:
                    childT.Find(i + "/IsLock").gameObject.SetActive(true);
                    break;
                case 1:
                    childT.Find(i + "/IsLock").gameObject.SetActive(false);
                    break;
                case 6:
                    childT.Find(i + "/IsLock").gameObject.SetActive(false);
                    break;
            }
        }
    }
}
