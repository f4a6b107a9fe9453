/*
 * Fills and runs the window for buying extra attempts, either for a copy scene passed in through
 * an event or for the ShenMoJiangYu boss. Awake binds the widgets from an AttributeList and
 * registers both event handlers. Each handler reads the player's VIP level and a Tab_VIPLimit row
 * whose VIPList maps each VIP level to how many buys it allows. It works out the next VIP level
 * that raises that limit, decodes today's purchase count from a mission data value, and writes the
 * cost or unlock message. The handlers leave m_CopySceneData, m_IsShenMoJiangYu and nResidue set,
 * and BuyBtnOnClcik reads them to decide which request, if any, to send.
 */
using UnityEngine;
using Shark;
using Games.Item;
using System.Collections.Generic;

public class TipButCopySceneCountLogic : ComponentBase {
    UILabel m_CostLabel; // 花费标签
    GameObject m_NoVipObj;
    GameObject m_VipObj;
    //vip生效状态
    UILabel m_CurVipLabel;
    GameObject m_CurObj;
    UILabel m_CurLabel; // 已购次数：X/X次
    //满级vip状态
    GameObject m_FullVipObj;
    GameObject m_NextVipIcon;
    UILabel m_NextVipLabel;
    UILabel m_NextLabel;

    GameObject m_BuyBtn; // 购买按钮

    UILabel m_BtnLabel;
    GameObject m_MaxVipCount;

    /// <summary>
    /// Non-null only after the copy-scene handler has run; BuyBtnOnClcik checks it first, ahead of
    /// m_IsShenMoJiangYu.
    /// </summary>
    private Shark.Tab_CopySceneLimit m_CopySceneData;
    /// <summary>
    /// Set by the ShenMoJiangYu handler and never cleared here; the copy-scene handler sets
    /// m_CopySceneData instead, and that field is checked first.
    /// </summary>
    private bool m_IsShenMoJiangYu;

    /// <summary>
    /// Buys left today, set only by the VIP branch of each handler and read by BuyBtnOnClcik.
    /// </summary>
    int nResidue;

    /// <summary>
    /// Used as an index into VIPList, taking the count at that position as the highest count any
    /// VIP level can reach.
    /// </summary>
    const int MAX_VIPLVL = 10;

    public override void Awake()
    {
        // 初始化界面元素
        InitInspector();
        // Registers the event handlers right after the widgets are bound, so an event raised
        // before the next OnEnable still finds its handler.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, InitBuyCopySceneCountUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitShenMoJiangYuBuyCountUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, InitBuyCopySceneCountUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitShenMoJiangYuBuyCountUI);
    }

    /// <summary>
    /// 初始化控件
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = transform.GetComponent<AttributeList>();
        List<GameObject> goList = attrList.m_lstGameObj;

        // The order of m_lstGameObj in the prefab's AttributeList must match these indexes, 0 to
        // 13.
        m_CostLabel = goList[0].GetComponent<UILabel>();
        m_NoVipObj = goList[1];
        m_VipObj = goList[2];
        m_CurVipLabel = goList[3].GetComponent<UILabel>();
        m_CurObj = goList[4];
        m_CurLabel = goList[5].GetComponent<UILabel>();
        m_FullVipObj = goList[6];
        m_NextVipIcon = goList[7];
        m_NextVipLabel = goList[8].GetComponent<UILabel>();
        m_NextLabel = goList[9].GetComponent<UILabel>();
        m_BuyBtn = goList[10];
        m_BtnLabel = goList[11].GetComponent<UILabel>();
        m_MaxVipCount = goList[12];
        // 228 is the same UI id that CloseBtnOnClick passes to UIManager.CloseUI.
        var commonTitle = CheckAndAddComp<UICommonTitle>(goList[13]);
        commonTitle.Init(228, true, false, MONEYTYPE.MONEYTYPE_BindMoney,
                          MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO,
                          MONEYTYPE.MONEYTYPE_INVALID);

        // Cleared before adding so that binding again does not stack several buy handlers on the
        // one button.
        attrList.m_lstUIButton[0].onClick.Clear();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyBtnOnClcik));
    }

    void InitBuyCopySceneCountUI(Tab_CopySceneLimit vCopySceneData)
    {
        // 初始化控件
        InitInspector();
        // Widgets are bound again here, then the passed row is stored so a later buy click can
        // send its Id.
        m_CopySceneData = vCopySceneData;

        int nVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl; //玩家VIP等级

        // A missing VIP-limit row leaves every widget as it was before.
        Shark.Tab_VIPLimit copySceneLimitData = DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(m_CopySceneData.VIPLimitID); // 策划配的FreeEmanationCountList;;可购买次数

        if (copySceneLimitData != null)
        {
            int k;
            // 如果该玩家是无VIP玩家
            if (nVipLvl <= 0)
            { // 0级VIP与1级VIP相同处理
                m_NoVipObj.SetActive(true);
                m_VipObj.SetActive(false);
                m_CurVipLabel.gameObject.SetActive(false);
                m_CurObj.SetActive(false);
                m_BuyBtn.SetActive(false);

                m_CurLabel.text = StrDictionary.GetClientDictionaryString(1662042);
                m_FullVipObj.SetActive(false);

                // Finds the lowest VIP level with a nonzero count; with VIPList 0,0,2,2,4 this is
                // index 2, shown as VIP2 with 2 buys. If no entry is above zero, the index stays
                // 0.
                int nMinCntIndex = 0; // 玩家最小可购次数的索引
                for (k = 0; k < copySceneLimitData.VIPList.Count; ++k)
                {
                    if (copySceneLimitData.VIPList[k] > 0)
                    {
                        nMinCntIndex = k;
                        break;
                    }
                }
                string strNextCount = "";
                strNextCount = string.Concat(StrDictionary.GetClientDictionaryString(1662043), copySceneLimitData.VIPList[nMinCntIndex],
                                        StrDictionary.GetClientDictionaryString(1662044));
                m_NextLabel.text = strNextCount;
                string strNextVipLvl = "VIP" + nMinCntIndex;
                m_NextVipLabel.text = strNextVipLvl;

                m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, strNextVipLvl); // 策划配VIP%s解锁
            }
            else
            {
                m_BuyBtn.SetActive(true);
                // The VIP level that needs no hint for the next level, taken from the list length;
                // a 13-entry list gives 10.
                int nNeedMaxVIP = copySceneLimitData.VIPList.Count - 3;//玩家全额可购买VIP等级
                int nNextCntIndex = 0;	// 下一级可购买VIP等级
                if (nVipLvl != nNeedMaxVIP)
                {//不满足全额vip
                    m_NoVipObj.SetActive(false);
                    m_VipObj.SetActive(false);
                    m_CurVipLabel.gameObject.SetActive(true);
                    m_CurVipLabel.text = "VIP" + nVipLvl;
                    m_CurObj.SetActive(true);

                    // 当前vip满足次数
                    int nNeedMaxCnt = copySceneLimitData.VIPList[MAX_VIPLVL];
                    // Indexed directly by the player's VIP level, so VIPList must have an entry
                    // for every level a player can hold.
                    int nCurSatisfyCnt = copySceneLimitData.VIPList[nVipLvl];

                    // A level that already allows the count stored at MAX_VIPLVL gets the same
                    // treatment as the top level.
                    if (nCurSatisfyCnt == nNeedMaxCnt)
                    {
                        //已满足最大vip次数【满级vip】
                        m_FullVipObj.SetActive(true);
                        m_NextVipIcon.SetActive(false);
                        m_NextVipLabel.gameObject.SetActive(false);
                        m_NextLabel.gameObject.SetActive(false);
                        m_NextLabel.text = StrDictionary.GetClientDictionaryString(1662043) + nNeedMaxCnt + StrDictionary.GetClientDictionaryString(1662044);
                    }
                    else
                    {
                        // Scans from one level below the player's for the first count above the
                        // current one; with the player at VIP3 allowing 2 and VIPList[5] = 4 as
                        // the first larger entry, the hint reads VIP5 with 4 buys. If nothing is
                        // larger, nNextCntIndex stays 0.
                        for (k = nVipLvl - 1; k < copySceneLimitData.VIPList.Count; ++k)
                        {
                            if (copySceneLimitData.VIPList[k] > nCurSatisfyCnt)
                            {
                                nNextCntIndex = k;
                                break;
                            }
                        }
                        m_FullVipObj.SetActive(false);
                        m_NextVipLabel.text = "VIP" + nNextCntIndex;
                        m_NextLabel.text = StrDictionary.GetClientDictionaryString(1662043) + copySceneLimitData.VIPList[nNextCntIndex] +
                                                                StrDictionary.GetClientDictionaryString(1662044);
                    }
                }
                else
                {
                    // 满足最高vip
                    m_FullVipObj.SetActive(true);
                    m_NextVipLabel.gameObject.SetActive(false);
                    m_NextLabel.gameObject.SetActive(false);
                    m_NextVipIcon.SetActive(false);
                }

                // Both branches above end up showing the current VIP label and count row, so the
                // state is set here once after either one.
                m_NoVipObj.SetActive(false);
                m_VipObj.SetActive(false);
                m_CurVipLabel.gameObject.SetActive(true);
                m_CurVipLabel.text = "VIP" + nVipLvl;
                m_CurObj.SetActive(true);
 
                // 已购次数
                int nMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCopySceneData.BuyAttendTimesMDID);
                // The mission value holds a refresh stamp in everything above its last two digits
                // and the count bought in those two digits. For example, 12345603 splits into
                // stamp 123456 and count 3; if the stamp differs from the result of
                // CheckRefreshTime, the count is taken as 0.
                int nParseTime = TimeCheckHelp.CheckRefreshTime(nMissionData, ERefreshType.DailyAtFive);

                int nRecordCount = 0;
                if (nMissionData / 100 != nParseTime)
                {
                    nRecordCount = 0;
                }
                else
                {
                    nRecordCount = nMissionData % 100;
                }

                // For example, VIPList[3] = 5 with 3 bought gives 2, shown as 2/5; zero or less is
                // shown in red.
                nResidue = copySceneLimitData.VIPList[nVipLvl] - nRecordCount; // 还能购买的次数
                if (nResidue > 0)
                {
                    string sBuyState = StrDictionary.GetClientDictionaryString(1662043) + nResidue + "/" + copySceneLimitData.VIPList[nVipLvl] +
                        StrDictionary.GetClientDictionaryString(1662044);
                    m_CurLabel.text = sBuyState;
                }
                else
                {
                    string sBuyState = StrDictionary.GetClientDictionaryString(1662043) + "[FF5D6B]" + nResidue + "[FBFFFF]/" + copySceneLimitData.VIPList[nVipLvl] +
                        StrDictionary.GetClientDictionaryString(1662044);
                    m_CurLabel.text = sBuyState;
                }

                // 改花费的标签
                // 未到该VIP次数上限，应花费该挑战的购买道具
                if (nRecordCount != copySceneLimitData.VIPList[nVipLvl])
                {
                    // CountMaxList is indexed by the number already bought, so after 2 buys it
                    // reads entry 2.
                    Shark.Tab_MopUpBase mopUpBase = DataInstance<Shark.Tab_MopUpBase>.Instance.GetDataById(vCopySceneData.BuyCostID);
                    if (mopUpBase != null)
                    {
                        //需花费{X}购买额外{1662045}次挑战次数
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(24006, mopUpBase.CountMaxList[nRecordCount], m_CopySceneData.Name);
                    }
                }
                else
                {
                    // At the last index of VIPList, or when the full-VIP mark was set above, the
                    // message asks for more buys instead of naming a VIP level.
                    if (nVipLvl == copySceneLimitData.VIPList.Count - 1)
                    {
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035); // 增加更多可购次数
                    }
                    else
                    {
                        // Reads the full-VIP mark as set earlier in this same call, so the
                        // branches above must run first.
                        if (m_FullVipObj.activeSelf)
                        {
                            m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035); // 增加更多可购次数
                        }
                        else
                        {
                            // Uses the level found by the scan above; in the top-level branch it
                            // is still 0, but that branch also sets the full-VIP mark and so never
                            // gets here.
                            string strNextVipLvl = "VIP" + nNextCntIndex;
                            m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, strNextVipLvl); // 策划配VIP%s解锁
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the widgets bound in Awake and does not call InitInspector. The VIP-limit row is fixed
    /// at 32 and the count comes from EMD_ShenMoJiangYuBuyCount, but the rest works like the
    /// copy-scene handler.
    /// </summary>
    void InitShenMoJiangYuBuyCountUI()
    {
        // Clearing the copy-scene row makes the next buy click send the ShenMoJiangYu request.
        m_IsShenMoJiangYu = true;
        m_CopySceneData = null;
        int nVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl; //玩家VIP等级

        Tab_VIPLimit copySceneLimitData = DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(32); // 策划配的FreeEmanationCountList;;可购买次数

        if (copySceneLimitData != null)
        {
            int k;

            // 玩家为低级VIP，未达到可购买额外挑战次数
            if (nVipLvl <= 0)
            { // 0级VIP与1级VIP相同处理
                m_NoVipObj.SetActive(true);
                m_VipObj.SetActive(false);
                m_CurVipLabel.gameObject.SetActive(false);
                m_CurObj.SetActive(false);
                m_BuyBtn.SetActive(false);

                m_CurLabel.text = StrDictionary.GetClientDictionaryString(1662042);
                m_FullVipObj.SetActive(false);

                int nMinCntIndex = 0; // 玩家最小可购次数的索引
                for (k = 0; k < copySceneLimitData.VIPList.Count; ++k)
                {
                    if (copySceneLimitData.VIPList[k] > 0)
                    {
                        nMinCntIndex = k;
                        break;
                    }
                }
                string strNextVipLvl = "VIP" + nMinCntIndex;
                m_NextVipLabel.text = strNextVipLvl;
                string strNextCount = "";
                strNextCount = string.Concat(StrDictionary.GetClientDictionaryString(1662043), copySceneLimitData.VIPList[nMinCntIndex],
                                        StrDictionary.GetClientDictionaryString(1662044));
                m_NextLabel.text = strNextCount;

                m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, strNextVipLvl); // 策划配VIP%s解锁
            }
            else
            {
                m_BuyBtn.SetActive(true);
                int nNeedMaxVIP = copySceneLimitData.VIPList.Count - 3; // VIP最高等级
                int nNextCntIndex = 0;	 // 下一级解锁的VIP
                // 玩家未达最高VIP，提示下一等级VIP解锁所需次数
                if (nVipLvl != nNeedMaxVIP)
                {
                    // 当前vip满足次数
                    int nNeedMaxCnt = copySceneLimitData.VIPList[MAX_VIPLVL];
                    int nCurSatisfyCnt = copySceneLimitData.VIPList[nVipLvl];
                    // 已达成最高VIP
                    if (nCurSatisfyCnt == nNeedMaxCnt) 
                    {
                        //已满足最大vip次数【满级vip】
                        m_FullVipObj.SetActive(true);
                        m_NextVipIcon.SetActive(false);
                        m_NextVipLabel.gameObject.SetActive(false);
                        m_NextLabel.gameObject.SetActive(false);
                        m_NextLabel.text = StrDictionary.GetClientDictionaryString(1662043) + nNeedMaxCnt + StrDictionary.GetClientDictionaryString(1662044);
                    }
                    // 未达成最高VIP
                    else
                    {
                        for (k = nVipLvl - 1; k < copySceneLimitData.VIPList.Count; ++k)
                        {
                            if (copySceneLimitData.VIPList[k] > nCurSatisfyCnt)
                            {
                                nNextCntIndex = k;
                                break;
                            }
                        }
                        m_FullVipObj.SetActive(false);
                        m_NextVipLabel.text = "VIP" + nNextCntIndex;
                        m_NextLabel.text = StrDictionary.GetClientDictionaryString(1662043) + copySceneLimitData.VIPList[nNextCntIndex] +
                                                                StrDictionary.GetClientDictionaryString(1662044);
                    }
                }
                else
                {
                    // 满足最高vip
                    m_FullVipObj.SetActive(true);
                    m_NextVipLabel.gameObject.SetActive(false);
                    m_NextLabel.gameObject.SetActive(false);
                    m_NextVipIcon.SetActive(false);
                }

                m_NoVipObj.SetActive(false);
                m_VipObj.SetActive(false);
                m_CurVipLabel.gameObject.SetActive(true);
                m_CurVipLabel.text = "VIP" + nVipLvl;
                m_CurObj.SetActive(true);

                // 已购次数
                int nMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenMoJiangYuBuyCount);
                int nParseTime = TimeCheckHelp.CheckRefreshTime(nMissionData, ERefreshType.DailyAtFive);

                int nRecordCount = 0;
                if (nMissionData / 100 != nParseTime)
                {
                    nRecordCount = 0;
                }
                else
                {
                    nRecordCount = nMissionData % 100;
                }

                // Same two-digit count and red-when-exhausted display as the copy-scene handler.
                nResidue = copySceneLimitData.VIPList[nVipLvl] - nRecordCount; // 还能购买的次数
                if (nResidue > 0)
                {
                    string sBuyState = StrDictionary.GetClientDictionaryString(1662043) + nResidue + "/" + copySceneLimitData.VIPList[nVipLvl] +
                        StrDictionary.GetClientDictionaryString(1662044);
                    m_CurLabel.text = sBuyState;
                }
                else
                {
                    string sBuyState = StrDictionary.GetClientDictionaryString(1662043) + "[FF5D6B]" + nResidue + "[FBFFFF]/" +
                        copySceneLimitData.VIPList[nVipLvl] + StrDictionary.GetClientDictionaryString(1662044);
                    m_CurLabel.text = sBuyState;
                }

                // 改花费的标签
                // 未到该VIP次数上限，应花费该挑战的购买道具
                if (nRecordCount != copySceneLimitData.VIPList[nVipLvl])
                {
                    // If mopUpBase row 18 is missing, the method returns and the cost label keeps
                    // whatever text it had before.
                    Shark.Tab_MopUpBase mopUpBase = DataInstance<Shark.Tab_MopUpBase>.Instance.GetDataById(18);
                    if (mopUpBase == null) return;
                    // The price row is looked up by the number already bought. If there is none,
                    // message 26804 shows only the count, without a price or currency.
                    Shark.Tab_ShenMoJiangYuBuyTimesCost timesCost = DataInstance<Shark.Tab_ShenMoJiangYuBuyTimesCost>.Instance.GetDataById(nRecordCount);
                    if (timesCost != null)
                    {
                            //需花费{X}购买额外{1662045}次挑战次数
                            m_CostLabel.text = StrDictionary.GetClientDictionaryString(26803, timesCost.CostMoneyValue, Utils.GetMoneyName((MONEYTYPE)timesCost.CostMoneyType), mopUpBase.CountMaxList[nRecordCount]);
                    }
                    else
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(26804, mopUpBase.CountMaxList[nRecordCount]);
                }
                else
                {
                    if (nVipLvl == copySceneLimitData.VIPList.Count - 1)
                    {
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035); // 增加更多可购次数
                    }
                    else
                    {
                        if (m_FullVipObj.activeSelf)
                        {
                            m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035); // 增加更多可购次数
                        }
                        else
                        {
                            string strNextVipLvl = "VIP" + nNextCntIndex;
                            m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, strNextVipLvl); // 策划配VIP%s解锁
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 购买按钮
    /// </summary>
    public void BuyBtnOnClcik()
    {
        // For a copy scene, a player without VIP closes the window. A residue of exactly 0 shows
        // tip 24017, and any other value sends the buy request.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (m_CopySceneData != null)
        {
            if (GameManager.gameManager.PlayerDataPool.VipLvl <= 0)
            {
                CloseBtnOnClick();
                return;
            }

            if (nResidue != 0)
            {
                CG_BuyCopySceneCout_Ask msg = new CG_BuyCopySceneCout_Ask();
                msg.CopySceneId = m_CopySceneData.Id;
                NetworkSystem.Instance.SendMessage(msg);
            }
            else
            {
                MessageTipManager.ShowTips(24017);
            }
        }
        else
        if (m_IsShenMoJiangYu)
        {
            // No count or VIP check is made on this path; the request is sent whenever the
            // ShenMoJiangYu handler has run.
            CG_ShenMoJiangYuBuyKillBossTire_Ask msg = new CG_ShenMoJiangYuBuyKillBossTire_Ask();
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(228);
    }
}
