/*
 * Drives the cross-server consumption ranking window. On Awake it marks the shared ShenYuKuaFuData
 * as showing the consume kind and requests the consume ranking from the server. It then binds
 * widgets and events and fills a grid with one ShenYuKuaFuAwardItem per matching reward row. Rank
 * and award changes arrive as events: UpdateRankData reads ShenYuConsumeData for the player's rank
 * and value, and UpdateAwardListState refreshes every row and scrolls again. Update counts down to
 * the configured end time and closes the window once it passes.
 */
using System;
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class ShenYuKuaFuConsumeLogic : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid       m_Grid;
    private GameObject   m_ItemInfo;

    private UILabel     m_MyRankLabel;
    private UILabel     m_MyRankValueLabel;
    private UILabel     m_TimeLabel;
    private FakeObject  m_FakeObj;
    private UITexture   m_FakeTexture;


    /// <summary>
    /// Reads through to the instance in the player data pool on every access, so this window and
    /// its award rows share the same state.
    /// </summary>
    private ShenYuKuaFuData ShenYuKuaFuData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData; }
    }

    /// <summary>
    /// OnEnable is called directly so that both event handlers are registered during Awake, before
    /// the rows are built.
    /// </summary>
    public override void Awake()
    {
        ShenYuKuaFuData.CurShenYuType = (int)ShenYuKuaFuData.ShenYuKuaFuType.Consume;

        CG_RequestShenYuRechargeRank_Ask msg = new CG_RequestShenYuRechargeRank_Ask();
        msg.RankKind = (int)ShenYuKuaFuData.ShenYuKuaFuType.Consume;
        NetworkSystem.Instance.SendMessage(msg);
        
        InitInspector();
        OnEnable();
        
        OnInitData();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenYuKuaFuRankUpdate, UpdateRankData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate, UpdateAwardListState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenYuKuaFuRankUpdate, UpdateRankData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate, UpdateAwardListState);
    }

    /// <summary>
    /// Hides the model and unregisters the same two handlers that OnEnable registered.
    /// </summary>
    public override void OnDestroy()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }

        OnDisable();
    }

    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Seconds component last written to the label; -1 makes the first tick always write it.
    /// </summary>
    private int nTime1 = -1;
    void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.ShenYuConsumeEndTime;
        // Server time in milliseconds is scaled to DateTime ticks so it can be compared with the
        // config end time.
        DateTime curTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        if (curTime < endTime)
        {
            TimeSpan time = (endTime - curTime);
            // The label is rebuilt only when the seconds part changes, not on every frame. A
            // remaining span of 1 day 2 h 3 min 4 s shows all four parts; under a day, the day
            // part is dropped.
            if (nTime1 != time.Seconds)
            {
                nTime1 = time.Seconds;
                if (time.Days != 0)
                {
                    m_TimeLabel.text =
                        time.Days.ToString() + Utils.Day +
                        time.Hours.ToString() + Utils.Hour +
                        time.Minutes.ToString() + Utils.Minute +
                        time.Seconds.ToString() + Utils.Second;
                }
                else
                {
                    m_TimeLabel.text =
                        time.Hours.ToString() + Utils.Hour +
                        time.Minutes.ToString() + Utils.Minute +
                        time.Seconds.ToString() + Utils.Second;
                }
            }
        }
        else
        {
            // At or after the end time, the label shows a fixed dictionary string and the window
            // closes.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1671001);
            if (curTime >= GameManager.gameManager.ServerCfg.ShenYuConsumeEndTime)
            {
                OnCloseBtnClick();
            }
        }
    }

    /// <summary>
    /// AttributeList order is fixed. Game objects are the scroll view, the grid and the row
    /// template. Labels are rank, rank value and time. Texture 0 shows the fake-object camera's
    /// render target. Buttons are close, shop and rank.
    /// </summary>
    void InitInspector()
    {
        m_FakeObj = new FakeObject();

        AttributeList attrList = GetAttrList();

        var objs = attrList.m_lstGameObj;
        m_ScrollView            = objs[0].GetComponent<UIScrollView>();
        m_Grid                  = objs[1].GetComponent<UIGrid>();
        m_ItemInfo              = objs[2];

        var labels = attrList.m_lstLabel;
        m_MyRankLabel           = labels[0];
        m_MyRankValueLabel      = labels[1];
        m_TimeLabel             = labels[2];

        var textures = attrList.m_lstTexture;
        m_FakeTexture           = textures[0];
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        var uiButtons = attrList.m_lstUIButton;
        uiButtons[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        uiButtons[1].onClick.Add(new EventDelegate(OnShopBtnClick));
        uiButtons[2].onClick.Add(new EventDelegate(OnRankBtnClick));
    }

    /// <summary>
    /// Only rows of the consume kind whose group equals the server's consume group become grid
    /// rows. Each one reuses or creates the grid child at the running index nTotalNum. Rows with a
    /// positive showModelId are passed to CreateFakeModel in table order.
    /// </summary>
    void OnInitData()
    {
        int nTotalNum = 0;
        var vData = DataInstance<Tab_SYHRechargeAndConsumeCrossReward>.Instance.GetData();
        foreach (var it in vData)
        {
            if (it.Value.tpye != (int)ShenYuKuaFuData.ShenYuKuaFuType.Consume)
                continue;

            if (it.Value.group != GameManager.gameManager.ServerCfg.ShenYuConsumeGrop)
                continue;

            GameObject vGo = UITool.GetOrCreateGo(nTotalNum, m_Grid.transform, m_ItemInfo);
            var vItem = CheckAndAddComp<ShenYuKuaFuAwardItem>(vGo);
            vItem.OnInitData(it.Value);
            nTotalNum++;

            if (it.Value.showModelId > 0)
            {
                CreateFakeModel(it.Value.showModelId);
            }
        }

        // The grid is laid out and the scroll view reset before the offset is computed, because
        // the offset depends on that layout.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        CheckScrollViewPosition();
    }

    /// <summary>
    /// Scrolls so the first active row in state 1 (claimable) is at the top; when there is none,
    /// index 0 is used.
    /// </summary>
    private void CheckScrollViewPosition()
    {

        int realIndex = 0;
        // 找到第一个可以到领取的奖励所在的index
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            Transform itemTransform = m_Grid.transform.GetChild(i);
            if (itemTransform != null && itemTransform.gameObject.activeSelf)
            {
                var item = CheckAndAddComp<ShenYuKuaFuAwardItem>(itemTransform.gameObject);
                if (ShenYuKuaFuData.GetAwardItemStateById(item.ConfigID) == 1)
                {
                    realIndex = i;
                    break;
                }
            }
        }

        int fixedOffsetY = (int)(realIndex * m_Grid.cellHeight);

        // The offset is capped so the list cannot scroll past its end. With cellHeight 100 and 10
        // children, index 8 gives 800, which is capped to 100 * 6 + 48 = 648. All children are
        // counted, active or not.
        int maxOffsetY = (int)m_Grid.cellHeight * (m_Grid.transform.childCount - 4) + 48;
        if (fixedOffsetY > maxOffsetY)
        {
            fixedOffsetY = maxOffsetY;
        }

        m_ScrollView.transform.localPosition = new Vector2(0, fixedOffsetY);
        // The panel moves one way and its clip offset moves the other, which scrolls the content
        // while the visible area stays in place.
        m_ScrollView.transform.GetComponent<UIPanel>().clipOffset = new Vector2(0, -fixedOffsetY);
    }
    /// <summary>
    /// Initialises the fake object again only when none exists or it holds a different id;
    /// otherwise it just shows the existing one.
    /// </summary>
    void CreateFakeModel(int fakeobjID)
    {
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != fakeobjID)
        {
            m_FakeObj.initFakeObject(fakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }

    /// <summary>
    /// Labels start as unranked (rank -1) and 0. They keep those values when no data is stored or
    /// the player is not in RankUnit.
    /// </summary>
    void UpdateRankData()
    {
        UIManager.SetLabel(m_MyRankLabel, ShenYuKuaFuData.GetShowRankString(-1));
        UIManager.SetLabel(m_MyRankValueLabel, "0");

        var vMsgData = ShenYuKuaFuData.ShenYuConsumeData;
        if (vMsgData == null) return;

        SMDShenYuRechargeRankUnit unit = null;
        for (int i = 0; i < vMsgData.RankUnit.Count; i++)
        {
            unit = vMsgData.RankUnit[i];
            if (unit != null && ShenYuKuaFuData.IsMainPlayerData(unit.UserGuid))
            {
                UIManager.SetLabel(m_MyRankValueLabel, unit.RankValue.ToString());
                UIManager.SetLabel(m_MyRankLabel, ShenYuKuaFuData.GetShowRankString(unit.Rank));
                break;
            }
        }
    }

    /// <summary>
    /// Refreshes each grid child's buttons from the current award states, then runs the scroll
    /// placement again.
    /// </summary>
    void UpdateAwardListState()
    {
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            Transform itemTransform = m_Grid.transform.GetChild(i);
            var item = CheckAndAddComp<ShenYuKuaFuAwardItem>(itemTransform.gameObject);
            item.UdpateShowButtons();
        }
        
        CheckScrollViewPosition();
    }

    void OnShopBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        UIManager.ShowUI(18);
    }

    void OnRankBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        UIManager.ShowUI(868);
    }

    /// <summary>
    /// Closes UI 867; CountDown also calls this once time runs out.
    /// </summary>
    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(867);
    }
}
