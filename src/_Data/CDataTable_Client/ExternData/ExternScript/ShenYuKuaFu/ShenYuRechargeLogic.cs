/*
 * Drives the recharge event panel. Awake sets the shared CurShenYuType to 107, requests rank kind
 * 107 and caches the widgets. It then subscribes to the rank and award update events and builds
 * the award list from the reward table rows that match kind 107 and the server's recharge group.
 * Update runs a countdown to ShenYuRechargeEndTime and closes the panel once that time is reached.
 * Rank events refresh the player's own rank labels; award events refresh each row's buttons and
 * scroll again to the first row whose state is 1.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.FakeObject;
using Shark;
using System;

public class ShenYuKuaFuRechargeLogic : ComponentBase
{
    private ShenYuKuaFuData ShenYuKuaFuData { get { return GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData; } }

    private UIScrollView m_ScrollView;

    private UIGrid m_Grid;

    private GameObject m_ItemInfo;

    private UILabel m_MyRankLabel;
    private UILabel m_MyRankValueLabel;

    private UILabel m_TimeLabel;

    private FakeObject m_FakeObj;

    private UITexture m_FakeTexture;

    public override void Awake()
    {
        // Storing 107 in the shared data means a ShenYuKuaFuRankTip opened from this panel reads
        // 107 in its own Awake.
        this.ShenYuKuaFuData.CurShenYuType = 107;
        CG_RequestShenYuRechargeRank_Ask tRankMsg = new CG_RequestShenYuRechargeRank_Ask();
        tRankMsg.RankKind = 107;
        NetworkSystem.Instance.SendMessage(tRankMsg);

        InitInspector();
        OnEnable();
        // OnInitData must follow InitInspector because it fills m_Grid and may use m_FakeObj.
        OnInitData();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenYuKuaFuRankUpdate, UpdateMyRankData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate, UpdateAwardListState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenYuKuaFuRankUpdate, UpdateMyRankData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate, UpdateAwardListState);
    }

    public override void OnDestroy()
    {
        // Hides the fake model before unsubscribing, so the model is not left visible after the
        // panel is destroyed.
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
        OnDisable();
    }

    public override void Update()
    {
        // 倒计时
        CountDown();
    }

    /// <summary>
    /// Holds the last Seconds value shown; the label is rebuilt only when it changes, and -1 forces
    /// the first write.
    /// </summary>
    private int nTime1 = -1;
    private void CountDown()
    {
        DateTime dEndTime = GameManager.gameManager.ServerCfg.ShenYuRechargeEndTime;
        // CurServerTime is multiplied by 10000 because a DateTime tick is 100 ns, so the server
        // time is read as milliseconds.
        DateTime dCurTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
        if (dCurTime < dEndTime)
        {
            TimeSpan dtTime2 = dEndTime - dCurTime;

            if (nTime1 != dtTime2.Seconds)
            {
                nTime1 = dtTime2.Seconds;
                // With 1 day, 2 h, 3 m and 4 s left, the label reads
                // "1"+Day+"2"+Hour+"3"+Minute+"4"+Second; below one day the day part is dropped.
                if (dtTime2.Days == 0)
                {
                    m_TimeLabel.text = dtTime2.Hours.ToString() + Utils.Hour + dtTime2.Minutes.ToString() + Utils.Minute + dtTime2.Seconds.ToString() + Utils.Second;
                }
                else
                {
                    m_TimeLabel.text = dtTime2.Days.ToString() + Utils.Day + dtTime2.Hours.ToString() + Utils.Hour + dtTime2.Minutes.ToString() + Utils.Minute + dtTime2.Seconds.ToString() + Utils.Second;
                }
            }
        }
        else
        {
            // Once the end time is reached, the label shows a dictionary string and the panel
            // closes.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1671001);

            if (dCurTime >= GameManager.gameManager.ServerCfg.ShenYuRechargeEndTime)
            {
                OnCloseBtnClick();
            }
        }
    }

    private void InitInspector()
    {
        // Created here so that CreateFakeModel and OnDestroy can use it without a null check.
        m_FakeObj = new FakeObject();

        //  加载UI的资源
        AttributeList tAttrList = this.GetAttrList();

        // GameObject
        List<GameObject> tObjList = tAttrList.m_lstGameObj;
        m_ScrollView = tObjList[0].GetComponent<UIScrollView>();
        m_Grid = tObjList[1].GetComponent<UIGrid>();
        m_ItemInfo = tObjList[2];

        // Label
        List<UILabel> tLableList = tAttrList.m_lstLabel;
        m_MyRankLabel = tLableList[0];
        m_MyRankValueLabel = tLableList[1];
        m_TimeLabel = tLableList[2];

        // Texture
        List<UITexture> tTextureList = tAttrList.m_lstTexture;
        m_FakeTexture = tTextureList[0];
        // The texture shows the FakeObjRoot camera's render target, which is how the model drawn
        // by that camera appears in the panel.
        m_FakeTexture.mainTexture= GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;


        // 给页面资源添加上关闭事件
        List<UIButton> tBtnList = tAttrList.m_lstUIButton;
        // Button 0 closes the panel, button 1 opens the recharge tip and button 2 opens the rank
        // popup.
        tBtnList[0].onClick.Add(new EventDelegate(this.OnCloseBtnClick));
        tBtnList[1].onClick.Add(new EventDelegate(this.OnRechargeBtnClick));
        tBtnList[2].onClick.Add(new EventDelegate(this.OnRankBtnClick));
    }

    private void OnInitData()
    {
        // 充值
        int iCur = 0;
        // Goes through every reward row; each row whose tpye is 107 and whose group equals
        // ShenYuRechargeGrop takes the next grid child in table order.
        foreach (var item in DataInstance<Tab_SYHRechargeAndConsumeCrossReward>.Instance.GetData())
        {
            if (item.Value.tpye == 107)
            {
                if (item.Value.group== GameManager.gameManager.ServerCfg.ShenYuRechargeGrop)
                {
                    GameObject tBagItem = UITool.GetOrCreateGo(iCur, m_Grid.transform, m_ItemInfo);
                    ShenYuKuaFuAwardItem tBagItemLogic = this.CheckAndAddComp<ShenYuKuaFuAwardItem>(tBagItem, true, null);
                    tBagItemLogic.OnInitData(item.Value);
                    iCur++;
                    // Each matching row with a positive showModelId calls CreateFakeModel in turn,
                    // in table order.
                    if (item.Value.showModelId > 0)
                    {
                        CreateFakeModel(item.Value.showModelId);
                    }
                }
            }
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        // Runs after Reposition and ResetPosition so that its own scroll offset is the one that
        // remains.
        CheckScrollViewPosition();
    }

    /// <summary>
    /// Scrolls to the first active row whose award state is 1, or to the top when there is none.
    /// Example: cellHeight 100, 10 children and a match at index 8 give 800. That is clamped to
    /// 100*(10-4)+48 = 648. The view is moved up by that amount and the clip offset down by the
    /// same amount, so the content scrolls while the clip area stays lined up.
    /// </summary>
    private void CheckScrollViewPosition()
    {
        int iNoRewardAndRewardedNum = 0;
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            Transform tChild = m_Grid.transform.GetChild(i);

            if (tChild == null || !tChild.gameObject.activeSelf)
                continue;

            ShenYuKuaFuAwardItem tItemLogic = this.CheckAndAddComp<ShenYuKuaFuAwardItem>(tChild.gameObject, true, null);

            if (this.ShenYuKuaFuData.GetAwardItemStateById(tItemLogic.ConfigID) == 1)
            {
                iNoRewardAndRewardedNum = i;
                break;
            }
        }

        int iPosY = (int)(iNoRewardAndRewardedNum * m_Grid.cellHeight);
        int iMaxY = (int)m_Grid.cellHeight * (m_Grid.transform.childCount - 4) + 48;

        if (iPosY > iMaxY)
        {
            iPosY = iMaxY;
        }

        m_ScrollView.transform.localPosition = new Vector2(0, iPosY);
        m_ScrollView.transform.GetComponent<UIPanel>().clipOffset = new Vector2(0, -iPosY);
    }

    /// <summary>
    /// Builds a new model only when there is none or its Id differs; the same id just shows the
    /// existing model again.
    /// </summary>
    private void CreateFakeModel(int fakeobjID)
    {
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != fakeobjID)
        {
            this.m_FakeObj.initFakeObject(fakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
                   -1, -1, -1, -1, -1,
                   -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow,
                   null, null, -1, -1);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }
    /// <summary>
    /// Resets the labels to their defaults, then looks only at ShenYuRechargeData, skipping null
    /// units and stopping at the main player's first entry.
    /// </summary>
    private void UpdateMyRankData()
    {
        UIManager.SetLabel(m_MyRankLabel, this.ShenYuKuaFuData.GetShowRankString(-1));
        UIManager.SetLabel(m_MyRankValueLabel, "0");

        SMDShenYuRechargeRankData tRankData = this.ShenYuKuaFuData.ShenYuRechargeData;

        if (tRankData == null)
        {
            return;
        }

        SMDShenYuRechargeRankUnit tUnit = null;
        for (int i = 0; i < tRankData.RankUnit.Count; i++)
        {
            tUnit = tRankData.RankUnit[i];
            if (tUnit == null)
                continue;
            if (this.ShenYuKuaFuData.IsMainPlayerData(tUnit.UserGuid))
            {
                // 数值
                UIManager.SetLabel(m_MyRankValueLabel, tUnit.RankValue.ToString());
                UIManager.SetLabel(m_MyRankLabel, this.ShenYuKuaFuData.GetShowRankString(tUnit.Rank));

                return;
            }
        }
    }

    /// <summary>
    /// Refreshes the buttons on every grid child after an award state change, then moves the scroll
    /// again because the first row with state 1 may have changed.
    /// </summary>
    private void UpdateAwardListState()
    {
        for (int i=0;i< m_Grid.transform.childCount; i++)
        {
            Transform tChild = m_Grid.transform.GetChild(i);
            ShenYuKuaFuAwardItem tItemLogic = this.CheckAndAddComp<ShenYuKuaFuAwardItem>(tChild.gameObject, true, null);
            tItemLogic.UdpateShowButtons();
        }

        // 定位
        CheckScrollViewPosition();
    }
    private void OnRechargeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(UIInfo.SaleRechargeTip);
    }

    private void OnShopBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(UIInfo.ShopUI);
    }

    private void OnRankBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(UIInfo.ShenYuKuaFuRankTip);
    }

    /// <summary>
    /// Called both by button 0 and by CountDown when the end time passes.
    /// </summary>
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(UIInfo.ShenYuKuaFuRechargeLogic);
    }
}
