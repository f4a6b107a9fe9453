/*
 * Shows two purchasable gift bags, the grow bag and the fight bag, as tabs over a scrolling grid
 * of each bag's reward rows, plus one extra bonus reward. The player's state lists in the data
 * pool drive the panel. UpdateLiBaoState sets the tab highlights and bought markers from the first
 * entry of each list. UpdateShowItemList pairs table rows with list entries to fill the grid.
 * Server update events and tab clicks both set m_curSelectIsChengZhang and then rerun these two
 * steps, while the buy and claim buttons only send network requests.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GrowGiftPanel : ComponentBase
{
    /// <summary>
    /// Picks which bag the grid shows: true for the grow bag rows, false for the fight bag rows.
    /// Every refresh reads it.
    /// </summary>
    bool m_curSelectIsChengZhang = true;//默认选中成长礼包
    /// <summary>
    /// Scratch lists that UpdateShowItemList clears and refills on each call. m_otherStatesList
    /// runs parallel to m_otherList, holding one state for the row at the same index.
    /// </summary>
    List<Tab_GrowUpBag> m_alreadyGetList = new List<Tab_GrowUpBag>();
    List<Tab_GrowUpBag> m_otherList = new List<Tab_GrowUpBag>();
    List<int> m_otherStatesList = new List<int>();

    GameObject m_growGiftSelect;
    GameObject m_fightGiftSelect;
    UIItemCtrl m_extraRewardItem;//额外赠送
    GameObject m_grid;
    GameObject m_giftItem;

    GameObject m_growGiftAlreadyGetBtn;
    GameObject m_fightGiftAlreadyGetBtn;
    GameObject m_extraGiftAlreadyGetBtn;
    GameObject m_extraGiftCanNotGetBtn;

    UILabel m_growGiftBuyBtnLabel;
    UILabel m_fightGiftBuyBtnLabel;
    UIButton m_growGiftBuyBtn;
    UIButton m_fightGiftBuyBtn;
    UIButton m_extraRewardBtn;

    /// <summary>
    /// Display setting passed to ChangeItem for the extra reward item; it is read once in Awake.
    /// </summary>
    int bitNum;

    /// <summary>
    /// These read the live lists from the player data pool on every access, so each refresh sees
    /// whatever the pool holds at that moment.
    /// </summary>
    private List<int> m_chengZhangDataList
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList;
        }
    }

    private List<int> m_zhanDouDataList
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhanDouLiBaoStateList;
        }
    }

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(16000);
        // InitInspector must run before InitPanel, because InitPanel writes to the fields it sets.
        // Listeners are registered through OnEnable before the first fill.
        InitInspector();
        OnEnable();
        InitPanel();
    }

    void InitInspector()
    {
        // Slots are taken by fixed index from the attribute lists, so their order must match the
        // order configured on the object. A slot that is missing throws when it is indexed.
        AttributeList attr = GetAttrList();
        var gameObjs = attr.m_lstGameObj;
        m_growGiftSelect = gameObjs[0];
        m_fightGiftSelect = gameObjs[1];
        m_extraRewardItem = CheckAndAddComp<UIItemCtrl>(gameObjs[2]);
        m_grid = gameObjs[3];
        m_giftItem = gameObjs[4];
        m_growGiftAlreadyGetBtn = gameObjs[5];
        m_fightGiftAlreadyGetBtn = gameObjs[6];
        m_extraGiftAlreadyGetBtn = gameObjs[7];
        m_extraGiftCanNotGetBtn = gameObjs[8];

        var lables = attr.m_lstLabel;
        m_growGiftBuyBtnLabel = lables[0];
        m_fightGiftBuyBtnLabel = lables[1];

        var uiButtons = attr.m_lstUIButton;
        // The two tab buttons are only given handlers; they are not stored, since nothing else
        // uses them.
        uiButtons[0].onClick.Add(new EventDelegate(OnGrowGiftClick));
        uiButtons[1].onClick.Add(new EventDelegate(OnFightGiftClick));
        m_growGiftBuyBtn = uiButtons[2];
        m_growGiftBuyBtn.onClick.Add(new EventDelegate(OnGrowGiftBuyBtnClick));
        m_fightGiftBuyBtn = uiButtons[3];
        m_fightGiftBuyBtn.onClick.Add(new EventDelegate(OnFightGiftBuyBtnClick));
        m_extraRewardBtn = uiButtons[4];
        m_extraRewardBtn.onClick.Add(new EventDelegate(OnExtraRewardBtnClick));
        uiButtons[5].onClick.Add(new EventDelegate(OnHelpBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChengZhangLiBaoUpdate, UpdateChengZhangLiBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ZhanDouLiBaoUpdate, UpdateZhanDouLiBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChengZhangLiBaoExtraRewardUpdate, UpdateExtraReward);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChengZhangLiBaoUpdate, UpdateChengZhangLiBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ZhanDouLiBaoUpdate, UpdateZhanDouLiBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChengZhangLiBaoExtraRewardUpdate, UpdateExtraReward);
    }

    void InitPanel()
    {
        // All three steps read the current selection, which starts on the grow bag.
        UpdateLiBaoState();
        UpdateExtraReward();
        UpdateShowItemList();
        //按钮上的价格
        m_growGiftBuyBtnLabel.text = DataInstance<Tab_GrowUpBag>.Instance.GetDataById(1001).ConsumeMoney.ToString();
        m_fightGiftBuyBtnLabel.text = DataInstance<Tab_GrowUpBag>.Instance.GetDataById(2001).ConsumeMoney.ToString();
        // The extra reward's count comes from the Param of a client config row. The item is shown
        // with its click actions removed.
        CItem extraItem = new CItem();
        extraItem.ItemId = 150000009;
        extraItem.ItemCount = DataInstance<Tab_ClientConfig>.Instance.GetDataById(20010).Param;
        m_extraRewardItem.ChangeItem(extraItem, bitNum);
        m_extraRewardItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    private void UpdateChengZhangLiBao()
    {
        // A grow bag update switches the view to the grow bag before rebuilding, even if the fight
        // tab was open. UpdateZhanDouLiBao does the reverse.
        m_curSelectIsChengZhang = true;
        UpdateLiBaoState();
        UpdateShowItemList();
    }

    private void UpdateZhanDouLiBao()
    {
        m_curSelectIsChengZhang = false;
        UpdateLiBaoState();
        UpdateShowItemList();
    }

    private void UpdateExtraReward()
    {
        // State 0 shows the cannot-claim marker, 1 shows the claim button and 2 shows the
        // already-claimed marker. Any other value leaves all three objects as they were.
        switch (GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoExtraRewardState)
        {
            case 0:
                m_extraRewardBtn.gameObject.SetActive(false);
                m_extraGiftAlreadyGetBtn.SetActive(false);
                m_extraGiftCanNotGetBtn.SetActive(true);
                break;
            case 1:
                m_extraRewardBtn.gameObject.SetActive(true);
                m_extraGiftAlreadyGetBtn.SetActive(false);
                m_extraGiftCanNotGetBtn.SetActive(false);
                break;
            case 2:
                m_extraRewardBtn.gameObject.SetActive(false);
                m_extraGiftAlreadyGetBtn.SetActive(true);
                m_extraGiftCanNotGetBtn.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// 礼包按钮状态
    /// </summary>
    void UpdateLiBaoState()
    {
        if (m_curSelectIsChengZhang)
        {
            m_growGiftSelect.SetActive(true);
            m_fightGiftSelect.SetActive(false);
        }
        else
        {
            m_growGiftSelect.SetActive(false);
            m_fightGiftSelect.SetActive(true);
        }

        // Only the first entry of each list decides the bought state. A nonzero entry hides the
        // buy button and shows the bought marker; a zero entry or an empty list shows the buy
        // button.
        if (m_chengZhangDataList.Count > 0)
        {
            if (m_chengZhangDataList[0] != 0)
            {
                m_growGiftBuyBtn.gameObject.SetActive(false);
                m_growGiftAlreadyGetBtn.SetActive(true);
            }
            else
            {
                m_growGiftBuyBtn.gameObject.SetActive(true);
                m_growGiftAlreadyGetBtn.SetActive(false);
            }
        }
        else
        {
            m_growGiftBuyBtn.gameObject.SetActive(true);
            m_growGiftAlreadyGetBtn.SetActive(false);
        }

        if (m_zhanDouDataList.Count > 0)
        {
            if (m_zhanDouDataList[0] != 0)
            {
                m_fightGiftBuyBtn.gameObject.SetActive(false);
                m_fightGiftAlreadyGetBtn.SetActive(true);
            }
            else
            {
                m_fightGiftBuyBtn.gameObject.SetActive(true);
                m_fightGiftAlreadyGetBtn.SetActive(false);
            }
        }
        else
        {
            m_fightGiftBuyBtn.gameObject.SetActive(true);
            m_fightGiftAlreadyGetBtn.SetActive(false);
        }
    }

    void UpdateShowItemList()
    {
        // Walks every bag row in table order and keeps the rows of the selected bag: Type 2 rows
        // are skipped for the grow bag and Type 1 rows for the fight bag. state1BitNum counts the
        // kept rows, so the n-th kept row pairs with entry n of the state list.
        IList<Tab_GrowUpBag> allDatas = DataInstance<Tab_GrowUpBag>.Instance.ListData;

        int state1BitNum = 0;
        m_alreadyGetList.Clear();
        m_otherList.Clear();
        m_otherStatesList.Clear();

        for (int i = 0; i < allDatas.Count; i++)
        {
            var bagData = allDatas[i];
            if (m_curSelectIsChengZhang)
            {
                if (bagData.Type == 2)
                {
                    continue;
                }
                // A state of 2 sends the row to the claimed list; any other state goes into
                // m_otherList together with its row. Example: states [2, 1] and three kept rows A,
                // B, C give claimed [A] and others [B, C] with states [1, 0].
                if (m_chengZhangDataList.Count > state1BitNum)
                {
                    if (m_chengZhangDataList[state1BitNum] == 2)
                    {
                        m_alreadyGetList.Add(bagData);
                        state1BitNum += 1;
                        continue;
                    }
                    m_otherList.Add(bagData);
                    int curState = m_chengZhangDataList.Count > state1BitNum ? m_chengZhangDataList[state1BitNum] : 0;
                    m_otherStatesList.Add(curState);
                    state1BitNum += 1;
                }
                else
                {
                    // Rows past the end of the state list have no entry, so they get state 0.
                    m_otherList.Add(bagData);
                    m_otherStatesList.Add(m_chengZhangDataList.Count > state1BitNum ? m_chengZhangDataList[state1BitNum] : 0);
                    state1BitNum += 1;
                }
            }
            else
            {
                if (bagData.Type == 1)
                {
                    continue;
                }
                if (m_zhanDouDataList.Count > state1BitNum)
                {
                    if (m_zhanDouDataList[state1BitNum] == 2)
                    {
                        m_alreadyGetList.Add(bagData);
                        state1BitNum += 1;
                        continue;
                    }
                    m_otherList.Add(bagData);
                    int curState = m_zhanDouDataList.Count > state1BitNum ? m_zhanDouDataList[state1BitNum] : 0;
                    m_otherStatesList.Add(curState);
                    state1BitNum += 1;
                }
                else
                {
                    m_otherList.Add(bagData);
                    m_otherStatesList.Add(m_zhanDouDataList.Count > state1BitNum ? m_zhanDouDataList[state1BitNum] : 0);
                    state1BitNum += 1;
                }
            }
        }

        // Unclaimed rows fill the grid first and claimed rows last, so claimed rows sit at the
        // end. Existing children are reused by position, and a new one is cloned from m_giftItem
        // only when the grid runs out. In the example above the grid order is B, C, A.
        int oldGridChildCount = 0;
        Transform gridTransform = m_grid.transform;
        for (int i = 0; i < m_otherList.Count; i++)
        {
            var temp = m_otherList[i];
            if (oldGridChildCount + 1 > gridTransform.childCount)
            {
                GameObject root = NGUITools.AddChild(m_grid, m_giftItem);
                GrowGiftItem growGiftItem = CheckAndAddComp<GrowGiftItem>(root);
                growGiftItem.Init(temp, m_otherStatesList[i]);
            }
            else
            {
                var itemObject = gridTransform.GetChild(oldGridChildCount).gameObject;
                if (!itemObject.activeSelf)
                {
                    itemObject.SetActive(true);
                }
                GrowGiftItem growGiftItem = CheckAndAddComp<GrowGiftItem>(itemObject);
                growGiftItem.Init(temp, m_otherStatesList[i]);
            }
            oldGridChildCount += 1;
        }
        for (int i = 0; i < m_alreadyGetList.Count; i++)
        {
            var temp = m_alreadyGetList[i];
            if (oldGridChildCount + 1 > gridTransform.childCount)
            {
                GameObject root = NGUITools.AddChild(m_grid, m_giftItem);
                GrowGiftItem growGiftItem = CheckAndAddComp<GrowGiftItem>(root);
                // Claimed rows are always shown with state 2.
                growGiftItem.Init(temp, 2);
            }
            else
            {
                var itemObject = gridTransform.GetChild(oldGridChildCount).gameObject;
                if (!itemObject.activeSelf)
                {
                    itemObject.SetActive(true);
                }
                GrowGiftItem growGiftItem = CheckAndAddComp<GrowGiftItem>(itemObject);
                growGiftItem.Init(temp, 2);
            }
            oldGridChildCount += 1;
        }

        // state1BitNum equals the number of rows just filled, so every child left over from a
        // longer earlier list is hidden.
        for (int i = state1BitNum; i < gridTransform.childCount; i++)//之前的项全部隐藏
        {
            gridTransform.GetChild(i).gameObject.SetActive(false);
        }
    }

    private void OnGrowGiftClick()
    {
        // Clicking the tab that is already selected does nothing. Otherwise the list is rebuilt
        // and the scroll view on the grid's parent has its position reset.
        if (m_curSelectIsChengZhang) return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_curSelectIsChengZhang = true;
        UpdateLiBaoState();
        UpdateShowItemList();
        m_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    private void OnFightGiftClick()
    {
        if (!m_curSelectIsChengZhang) return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_curSelectIsChengZhang = false;
        UpdateLiBaoState();
        UpdateShowItemList();
        m_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    private void OnGrowGiftBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!m_curSelectIsChengZhang)//改为选中后再购买
        {
            m_curSelectIsChengZhang = true;
            UpdateLiBaoState();
        }

        // Switching to the grow tab here refreshes only the highlight and bought markers, not the
        // grid. The request asks for row 1001, the same row whose price InitPanel shows on the
        // button.
        CG_ChengZhangLibaoBuyTest_Ask request = new CG_ChengZhangLibaoBuyTest_Ask();
        request.IdData = 1001;
        NetworkSystem.Instance.SendMessage(request);
    }

    private void OnFightGiftBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_curSelectIsChengZhang)
        {
            m_curSelectIsChengZhang = false;
            UpdateLiBaoState();
        }

        CG_ChengZhangLibaoBuyTest_Ask request = new CG_ChengZhangLibaoBuyTest_Ask();
        // The fight bag uses the same request type with row 2001.
        request.IdData = 2001;
        NetworkSystem.Instance.SendMessage(request);
    }

    private void OnExtraRewardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The claim request carries no data. The panel changes only when
        // Event_ChengZhangLiBaoExtraRewardUpdate fires.
        CG_ChengZhangLibaoAdd_Ask request = new CG_ChengZhangLibaoAdd_Ask();
        NetworkSystem.Instance.SendMessage(request);
    }

    private void OnHelpBtnClick()
    {
        string contents = StrDictionary.GetClientDictionaryString(16000053);
        string str = StrDictionary.GetClientDictionaryString(16000052);
        // The dictionary text holds a backslash and an n as two characters. They are turned into
        // real line breaks before the help box opens.
        str = str.Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(str, contents, NGUIText.Alignment.Left);
    }
}
