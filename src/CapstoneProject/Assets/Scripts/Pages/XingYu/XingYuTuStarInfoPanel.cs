/*
 * Fills a detail panel for one star when Event_SetXingYuTuStarInfo carries its id, and redraws the
 * same star on Event_UpdateXingYuData. SetUI needs both the star's server unit and the user's
 * reward status from XingYuRacingManager. It then fills the title, score, ticket cost, power,
 * share ranking, the reward tier earned by the player's place, the top player's model, the fight's
 * special attributes and the button states. A gather countdown set in SetUI is decremented by
 * UpdateCDTime on each Update and swaps the gather buttons when it runs out, while the button
 * handlers send network requests keyed by the star id.
 */
using Shark;
using UnityEngine;
using Games.FakeObject;
using Games.GlobeDefine;
using System;
using System.Collections.Generic;

public class XingYuTuStarInfoPanel : ComponentBase
{
    /// <summary>
    /// Renders the first-ranked player's model; created once and destroyed in OnDestroy.
    /// </summary>
    private FakeObject fakeObj = new FakeObject();

    private UILabel m_MaxScoreLab;
    private UILabel m_NeedScoreLab;
    private UILabel m_CombatValueLab;
    private UIItemCtrl m_AwardItem;
    private GameObject m_GetAwardBtnObj;
    private GameObject m_TipInfoBtnObj;
    private GameObject m_CombatBtnObj;
    private GameObject m_MassBtnObj;
    private GameObject m_NotMassBtnObj;
    private UILabel m_NeedTicketLab;
    private UIGrid m_RankGrid;
    private GameObject m_RankItemObj;
    private UITexture renderTex;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrItemObj;
    private GameObject m_SweepBtnObj;
    private GameObject m_JiJieLabelObj;
    private UILabel m_JiJieCDTimeLabel;
    private UICommonTitle m_ComTitle;
    private Tab_StarCraftMap m_Tab_StarCraftMap;
    private Tab_StarCraftFight m_Tab_StarCraftFight;
    /// <summary>
    /// Server data for the shown star, set by SetUI and read by the button handlers.
    /// </summary>
    private SMDStarCraftStarUnit starUnit;
    /// <summary>
    /// The user's reward status for the shown star, which sets the award button colour.
    /// </summary>
    private SMDStarCraftStarStatus StarCraftUserReward;
    /// <summary>
    /// Display value looked up once in InitVariables and passed to ChangeItem for the award item.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Remaining gather countdown, decremented once per UpdateCDTime call while positive.
    /// </summary>
    private long m_JiJieCDTime;
    /// <summary>
    /// True while the countdown should tick; cleared when it reaches zero.
    /// </summary>
    private bool IsUpdateCDTime;

    /// <summary>
    /// starUnit and StarCraftUserReward are cleared first. A star missing either record then leaves
    /// the display unchanged, while the action handlers find no unit.
    /// </summary>
    public void SetUI(int starId)
    {
        Dictionary<int, SMDStarCraftStarUnit> starDataDic = GameManager.gameManager.XingYuRacingManager.GetStarDataDic();
        Dictionary<int, SMDStarCraftStarStatus> cpNowAwardStarIdMap = GameManager.gameManager.XingYuRacingManager.GetStarCraftUserRewardDic();
        starUnit = null;
        StarCraftUserReward = null;
        if (starDataDic.ContainsKey(starId))
        {
            starUnit = starDataDic[starId];
        }
        if (cpNowAwardStarIdMap.ContainsKey(starId))
        {
            StarCraftUserReward = cpNowAwardStarIdMap[starId];
        }
        if (starUnit == null || StarCraftUserReward == null)
        {
            LogModule.ErrorLog("缺少服務器數據，starUnit==null");
            return;
        }
        // Countdown = (JiJieInfo.Time - CurServerTime * 10000) / 10000000 with integer division.
        // Example: a difference of 600,000,000 gives 60. Without JiJieInfo, or with a time already
        // passed, the result is 0 or less, which shows the gather button instead of the waiting
        // one.
        m_JiJieCDTime = GameManager.gameManager.XingYuRacingManager.JiJieInfo != null
            ? (GameManager.gameManager.XingYuRacingManager.JiJieInfo.Time - (ServerTimeHelper.CurServerTime * 10000)) / 10000000
            : 0;
        LogModule.DebugLog(m_JiJieCDTime);
        IsUpdateCDTime = (m_JiJieCDTime > 0);
        m_NotMassBtnObj.SetActive(m_JiJieCDTime > 0);
        m_MassBtnObj.SetActive(m_JiJieCDTime <= 0);
        UIManager.SetLabel(m_JiJieCDTimeLabel, m_JiJieCDTime.ToString());

        m_Tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(starId);
        m_ComTitle.SetTitle(m_Tab_StarCraftMap.Name);
        int curScore = starUnit.CurScore;
        m_NeedScoreLab.text = string.Format("{0}/{1}", curScore, m_Tab_StarCraftMap.Score);
        m_NeedTicketLab.text = (m_Tab_StarCraftMap.GateCostNum).ToString();
        m_CombatValueLab.text = starUnit.Power.ToString();
        // The reward defaults to tier 2, and the player's own place in ShareData can raise it.
        // OccupyRewardList and RewardCountList need at least three entries.
        int itemId = m_Tab_StarCraftMap.OccupyRewardList[2];
        int itemCount = m_Tab_StarCraftMap.RewardCountList[2];
        List<SMDStarCraftStarShareData> starShareList = starUnit.ShareData;
        long playerGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        NGUITools.DestroyChildren(m_RankGrid.transform);
        // Rebuilds the ranking rows from scratch. Place 0 earns tier 0, places 1 to 4 earn tier 1
        // and place 5 onward earns tier 2, so a player at index 3 gets OccupyRewardList[1] with
        // RewardCountList[1].
        for (int i = 0; i < starShareList.Count; i++)
        {
            if (playerGuid == starShareList[i].Guid)
            {
                if (i == 0)
                {
                    itemId = m_Tab_StarCraftMap.OccupyRewardList[0];
                    itemCount = m_Tab_StarCraftMap.RewardCountList[0];
                }
                else if (i > 0 && i < 5)
                {
                    itemId = m_Tab_StarCraftMap.OccupyRewardList[1];
                    itemCount = m_Tab_StarCraftMap.RewardCountList[1];
                }
                else
                {
                    itemId = m_Tab_StarCraftMap.OccupyRewardList[2];
                    itemCount = m_Tab_StarCraftMap.RewardCountList[2];
                }
            }
            GameObject obj = NGUITools.AddChild(m_RankGrid.gameObject, m_RankItemObj);
            XingYuTuStarInfoRankItem rankItem = CheckAndAddComp<XingYuTuStarInfoRankItem>(obj);
            rankItem.SetUI(i, starShareList[i].RoleName, starShareList[i].ShareScore);
        }
        // Only ERewardState_GetReward shows the award button white; every other status shows it
        // black, and neither case disables the button.
        if (StarCraftUserReward.StarIDRewardStatus == (int)CEnum.EStarCraftStarRewardStatus.ERewardState_GetReward)
        {
            m_GetAwardBtnObj.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            m_GetAwardBtnObj.GetComponent<UISprite>().color = Color.black;
        }
        m_RankGrid.Reposition();
        // With an empty ranking the top-name label falls back to a dictionary string and no model
        // is loaded; otherwise entry 0 supplies both.
        string maxRoleName = StrDictionary.GetClientDictionaryString(60000037);
        if (starShareList.Count > 0)
        {
            maxRoleName = starShareList[0].RoleName;
            ShowPlayerModel(starShareList[0]);
        }
        m_MaxScoreLab.text = maxRoleName;
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = itemId;
        item.ItemCount = itemCount;
        m_AwardItem.ChangeItem(item, m_BitNum);
        m_AwardItem.SetBtnOnClickNoneBtn();
        // StarCraftFightIndex selects the fight row; without a row the attribute grid keeps its
        // previous children.
        int cpId = starUnit.StarCraftFightIndex;
        m_Tab_StarCraftFight = DataInstance<Tab_StarCraftFight>.Instance.GetDataById(cpId);
        if (m_Tab_StarCraftFight != null)
        {
            List<int> SpecialAttrList = m_Tab_StarCraftFight.SpecialAttrList;
            List<int> SpecialAttrNumList = m_Tab_StarCraftFight.SpecialAttrNumList;
            NGUITools.DestroyChildren(m_AttrGrid.transform);
            // SpecialAttrList and SpecialAttrNumList are matched by index, and entries of -1 are
            // skipped.
            for (int i = 0; i < SpecialAttrList.Count; i++)
            {
                if (SpecialAttrList[i] != -1)
                {
                    GameObject attrObj = NGUITools.AddChild(m_AttrGrid.gameObject, m_AttrItemObj);
                    attrObj.SetActive(true);
                    attrObj.transform.Find("attrName").GetComponent<UILabel>().text = UITool.GetFormatAttrName(SpecialAttrList[i],true);
                    attrObj.transform.Find("attrValue").GetComponent<UILabel>().text = GetAttrValue((EPropertyType)SpecialAttrList[i], (int)(SpecialAttrNumList[i]));
                }
            }
            m_AttrGrid.Reposition();
        }
        SetStarCraft();
    }

    /// <summary>
    /// The label shows the value before it is decremented. Starting from 3 it reads 3, 2, 1, and
    /// the call after the count reaches 0 swaps the gather buttons and stops ticking.
    /// </summary>
    private void UpdateCDTime()
    {
        if (IsUpdateCDTime)
        {
            if (m_JiJieCDTime > 0)
            {
                UIManager.SetLabel(m_JiJieCDTimeLabel, m_JiJieCDTime.ToString());
                --m_JiJieCDTime;
            }
            else
            {
                m_NotMassBtnObj.SetActive(false);
                m_MassBtnObj.SetActive(true);

                IsUpdateCDTime = false;
            }
        }
    }

    /// <summary>
    /// Compares the player's current value for the attribute with the required value, taking
    /// changeValue as current minus required. Zero or more uses string 1662950 with the required
    /// value; otherwise 1662951 gets the required value and the negative difference. Example:
    /// current 80 and required 100 give -20. Types outside the switch count as 0.
    /// </summary>
    private string GetAttrValue(EPropertyType type,int newValue)
    {
        string str = "";
        float changeValue = 0;
        float value = 0;
        RoleAttrData roleAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
        switch (type)
        {
            //金系
            case EPropertyType.EProperty_GoldAttackElectric:
                value = roleAttrData.GoldAttackElectric;
                break;
            case EPropertyType.EProperty_GoldDefencekElectric:
                value = roleAttrData.GoldDefenceElectric;
                break;
            case EPropertyType.EProperty_GoldAttackForst:
                value = roleAttrData.GoldAttackForst;
                break;
            case EPropertyType.EProperty_GoldDefenceForst:
                value = roleAttrData.GoldDefenceForst;
                break;
            case EPropertyType.EProperty_GoldAttackSnow:
                value = roleAttrData.GoldAttackSnow;
                break;
            case EPropertyType.EProperty_GoldDefenceSnow:
                value = roleAttrData.GoldDefenceSnow;
                break;
            case EPropertyType.EProperty_GoldAttackIce:
                value = roleAttrData.GoldAttackIce;
                break;
            case EPropertyType.EProperty_GoldDefenceIce:
                value = roleAttrData.GoldDefenceIce;
                break;
            //火系
            case EPropertyType.EProperty_GoldAttackFire:
                value = roleAttrData.GoldAttackFire;
                break;
            case EPropertyType.EProperty_GoldDefenceFire:
                value = roleAttrData.GoldDefenceFire;
                break;
            case EPropertyType.EProperty_GoldAttackThunder:
                value = roleAttrData.GoldAttackThunder;
                break;
            case EPropertyType.EProperty_GoldDefenceThunder:
                value = roleAttrData.GoldDefenceThunder;
                break;
        }
        changeValue = value - newValue;
        if (changeValue >= 0)
        {
            str = StrDictionary.GetClientDictionaryString(1662950, newValue);
        }
        else
        {
            str = StrDictionary.GetClientDictionaryString(1662951, newValue, changeValue);
        }

        return str;
    }

    /// <summary>
    /// When CheckFuncOpenTime(false) returns true, the combat, gather and sweep buttons turn black
    /// and their UIButton is disabled; otherwise all three are white and enabled.
    /// </summary>
    private void SetStarCraft()
    {
        
        if (GameManager.gameManager.XingYuRacingManager.CheckFuncOpenTime(false))
        {
            m_CombatBtnObj.GetComponent<UISprite>().color = Color.black;
            m_CombatBtnObj.GetComponent<UIButton>().enabled = false;
            m_MassBtnObj.GetComponent<UISprite>().color = Color.black;
            m_MassBtnObj.GetComponent<UIButton>().enabled = false;
            m_SweepBtnObj.GetComponent<UISprite>().color = Color.black;
            m_SweepBtnObj.GetComponent<UIButton>().enabled = false;
        }
        else
        {
            m_CombatBtnObj.GetComponent<UISprite>().color = Color.white;
            m_CombatBtnObj.GetComponent<UIButton>().enabled = true;
            m_MassBtnObj.GetComponent<UISprite>().color = Color.white;
            m_MassBtnObj.GetComponent<UIButton>().enabled = true;
            m_SweepBtnObj.GetComponent<UISprite>().color = Color.white;
            m_SweepBtnObj.GetComponent<UIButton>().enabled = true;
        }
    }

    /// <summary>
    /// Redraws the star last loaded by a successful SetUI and does nothing before one.
    /// </summary>
    private void InitInfo()
    {
        if (m_Tab_StarCraftMap != null)
        {
            SetUI(m_Tab_StarCraftMap.ID);
        }
    }

    /// <summary>
    /// Registers the handlers and creates a OneThousand-type update timer; each Update call then
    /// ticks the countdown.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetXingYuTuStarInfo, SetUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetXingYuTuStarInfo, SetUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void Update()
    {
        base.Update();
        UpdateCDTime();
    }

    /// <summary>
    /// Unregisters both handlers and releases the model object.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        fakeObj.Destroy();
    }

    /// <summary>
    /// Attribute slots are fixed by index: labels 0 to 4 and game objects 0 to 12 map to the fields
    /// below, so reordering the prefab's list rebinds them. The model texture shows the fake-object
    /// camera's target texture and stays hidden until a model finishes loading.
    /// </summary>
    private void InitVariables()
    {
        AttributeList attrList = GetAttrList();
        m_MaxScoreLab = attrList.m_lstLabel[0];
        m_NeedScoreLab = attrList.m_lstLabel[1];
        m_CombatValueLab = attrList.m_lstLabel[2];
        m_NeedTicketLab = attrList.m_lstLabel[3];
        m_JiJieCDTimeLabel = attrList.m_lstLabel[4];

        //Id: 633
        m_ComTitle = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0]);
        m_ComTitle.Init(633, true, false,
            MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID);

        m_AwardItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        m_GetAwardBtnObj = attrList.m_lstGameObj[2];
        m_TipInfoBtnObj = attrList.m_lstGameObj[3];
        m_CombatBtnObj = attrList.m_lstGameObj[4];
        m_MassBtnObj = attrList.m_lstGameObj[5];
        m_NotMassBtnObj = attrList.m_lstGameObj[6];
        m_RankGrid = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_RankItemObj = attrList.m_lstGameObj[8];
        m_AttrGrid = attrList.m_lstGameObj[9].GetComponent<UIGrid>();
        m_AttrItemObj = attrList.m_lstGameObj[10];
        m_SweepBtnObj = attrList.m_lstGameObj[11];
        m_JiJieLabelObj = attrList.m_lstGameObj[12];

        m_GetAwardBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(GetAwardBtnOnClick));
        m_TipInfoBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(TipInfoBtnOnClick));
        m_CombatBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(CombatBtnOnClick));
        m_MassBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(MassBtnOnClick));
        m_SweepBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(SweepBtnOnClick));
        renderTex = attrList.m_lstTexture[0].GetComponent<UITexture>();
        renderTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        renderTex.gameObject.SetActive(false);

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(18001);
    }

    /// <summary>
    /// Sweeping needs at least GateCostNum tickets. With 3 tickets and a cost of 2, a confirmation
    /// box appears and its OK sends the mop-up request; with 1 ticket only a tip is shown.
    /// </summary>
    private void SweepBtnOnClick()
    {
        int tipNum = GameManager.gameManager.XingYuRacingManager.MenPiaoNum;
        int realNum = m_Tab_StarCraftMap.GateCostNum;
        if (tipNum >= realNum)
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1662960, realNum), StrDictionary.GetClientDictionaryString(1662959),
                OnOkClick);
        }
        else
        {
            MessageTipManager.ShowTips(1662961);
        }
    }

    /// <summary>
    /// Sends a mop-up request for the shown star, typed as a star-craft sweep; skipped before any
    /// star has loaded.
    /// </summary>
    private void OnOkClick()
    {
        if (m_Tab_StarCraftMap != null)
        {
            CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
            msg.CopySceneId = m_Tab_StarCraftMap.ID;
            msg.Type = (int)CEnum.EMopUpType.EMopUpType_StarCraft;
            NetworkSystem.Instance.SendMessage(msg);
        }
        
    }

    /// <summary>
    /// Writes the appearance into the shared OfflinePlayerData before loading, then derives the
    /// model id as Occupation * 100 + 20 + Sex, so Occupation 3 and Sex 1 give 321.
    /// </summary>
    private void ShowPlayerModel(SMDStarCraftStarShareData data)
    {
        OfflinePlayerData offlineBlaziDataClass = GameManager.gameManager.OfflinePlayerData;
        offlineBlaziDataClass.avatarColorInfos = data.AvatarColorInfo;
        offlineBlaziDataClass.WeaponModelID = data.WeaponModelID;
        offlineBlaziDataClass.HairModelID = data.HairModelID;
        offlineBlaziDataClass.ClothModelID = data.ClothModelID;
        int modelId = data.Occupation * 100 + 20 + data.Sex;
        fakeObj.initFakeObject(modelId, GameManager.gameManager.ActiveScene.FakeObjTrans,
                                    GameDefine_Globe.EFakeObjType.OfflinePlayer, -1, data.Wing, data.Occupation, 0,0,-1,-1, EFakeObjActivityAvatarType.Type_OtherPlayer, LoadModelFinish,null,-1, data.Sex);
    }

    /// <summary>
    /// Reveals the model texture once loading completes.
    /// </summary>
    private void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        if (renderTex != null)
        {
            renderTex.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// A gather request goes out only while the star's RewardStatus is ERewardState_NoGetReward;
    /// any other status shows tip 1662968.
    /// </summary>
    private void MassBtnOnClick()
    {
        if (starUnit != null)
        {
            if (starUnit.RewardStatus == (int)CEnum.EStarCraftStarRewardStatus.ERewardState_NoGetReward)
            {
                CG_XingYuJiJie_Ask msg = new CG_XingYuJiJie_Ask();
                msg.StarID = starUnit.StarID;
                NetworkSystem.Instance.SendMessage(msg);
            }
            else
            {
                MessageTipManager.ShowTips(1662968);
            }
        }
        else
        {
            LogModule.ErrorLog("starUnit==null");
        }
    }

    /// <summary>
    /// Asks the server to enter the shown star's fight; no ticket check happens here.
    /// </summary>
    private void CombatBtnOnClick()
    {
        if (starUnit != null)
        {
            CG_XingYuEnterCopy_Ask msg = new CG_XingYuEnterCopy_Ask();
            msg.StarID = starUnit.StarID;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            LogModule.ErrorLog("starUnit == null");
        }
    }

    /// <summary>
    /// The help text stores line breaks as a backslash followed by n, which are turned into real
    /// newlines before display.
    /// </summary>
    private void TipInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1);
        string titistr = StrDictionary.GetClientDictionaryString(1662922);
        string textstr = StrDictionary.GetClientDictionaryString(1662923);
        HelpTipsUI.OpenWaitBox(textstr.Replace("\\n", "\n"), titistr, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Requests the order-type reward for the shown star; the button's colour does not block the
    /// request.
    /// </summary>
    private void GetAwardBtnOnClick()
    {
        if (starUnit != null)
        {
            CG_XingYuReward_Ask msg = new CG_XingYuReward_Ask();
            msg.RewardType = (int)CEnum.EStarCraftRewardType.EStarCraftRewardType_Order;
            msg.Id = starUnit.StarID;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            LogModule.ErrorLog("starUnit==null");
        }
    }
}
