/*
 * Shows the Type 1 and Type 2 reward sets of two purchasable tiers side by side, each with its own
 * buy button. InitItemList sums each item's count over all table rows of a type at the player's
 * current index, then fills one grid per side. UpdateBtnState swaps each buy button for a bought
 * marker from the unlock checks, both on open and on either update event. The left tier is bought
 * through a request after a confirmation box, the right one through Utils.Pay with a payment table
 * row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Shark;

internal class ShenWangZhanLingBuyTip : ComponentBase
{
    /// <summary>
    /// Fixed at 1, so the left side always uses row 1001 (1000 + 1) for its price and its purchase.
    /// </summary>
    int m_FirstDay = 1;
    UIScrollView m_LeftScrollView;
    UIGrid m_LeftGrid;
    GameObject m_ItemInfo;
    GameObject m_LeftBuyBtn;
    GameObject m_LeftBuyFinish;
    UILabel m_LeftMoneyNum;
    UILabel m_LeftBtnLabel;
    UIScrollView m_RightScrollView;
    UIGrid m_RightGrid;
    GameObject m_RightBuyBtn;
    GameObject m_RightBuyFinish;
    UILabel m_RightMoneyNum;
    UILabel m_RightBtnLabel;
    /// <summary>
    /// Left price shown on the button, reused in the confirmation text.
    /// </summary>
    int m_YuanBaoWuShuang;
    /// <summary>
    /// Price from the payment table divided by 100; it stays 0 when the payment row is missing.
    /// </summary>
    int m_YuanBaoShenWang;
    /// <summary>
    /// Payment row id taken from ConsumeMoney of row 2001. OnShenWangBuyClick looks this row up
    /// again on each click.
    /// </summary>
    int m_RmbID;

    private ShenWangZhanLingData ShenWangZhanLingData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData;
        }
    }
    
    public override void Awake()
    {
        // InitInspector must run first, because the data step writes to the labels and grids it
        // fetches.
        InitInspector();
        OnEnable();
        OnInitData();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateBtnState);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    void InitInspector()
    {
        AttributeList attr = GetAttrList();
        var gameObjs = attr.m_lstGameObj;
        m_LeftScrollView = gameObjs[0].GetComponent<UIScrollView>();
        m_LeftGrid = gameObjs[1].GetComponent<UIGrid>();
        m_ItemInfo = gameObjs[2];
        m_LeftBuyFinish = gameObjs[3];
        m_RightScrollView = gameObjs[4].GetComponent<UIScrollView>();
        m_RightGrid = gameObjs[5].GetComponent<UIGrid>();
        m_RightBuyFinish = gameObjs[6];
        var text = attr.m_lstLabel;
        m_LeftMoneyNum = text[0];
        m_RightMoneyNum = text[1];
        m_LeftBtnLabel = text[2];
        m_RightBtnLabel = text[3];
        var uiButtons = attr.m_lstUIButton;
        uiButtons[0].onClick.Add(new EventDelegate(OnClickClose));
        uiButtons[1].onClick.Add(new EventDelegate(OnWuShuangBuyClick));
        uiButtons[2].onClick.Add(new EventDelegate(OnShenWangBuyClick));
        // The buy buttons are kept as GameObjects so UpdateBtnState can hide and show them.
        m_LeftBuyBtn = uiButtons[1].gameObject;
        m_RightBuyBtn = uiButtons[2].gameObject;
    }

    private void OnInitData()
    {
        InitMoneyCostLab();
        InitItemList();
        UpdateBtnState();
    }

    private void InitMoneyCostLab()
    {
        Tab_ZhanLingLibao leftTemp = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(1000 + m_FirstDay);
        if (leftTemp != null)
        {
            m_YuanBaoWuShuang = leftTemp.ConsumeYuanBao;
            //战令购买按钮、消费元宝数量
            UIManager.SetLabel(m_LeftBtnLabel, m_YuanBaoWuShuang.ToString());
        }
        // The right price comes from the payment table, not from the row itself. Price is divided
        // by 100 as integers, so 3000 gives 30 and so does 3050. A missing payment row leaves 0 on
        // the label.
        Tab_ZhanLingLibao rigthTemp = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(2001);
        if (rigthTemp != null)
        {
            m_YuanBaoShenWang = 0;
            m_RmbID = rigthTemp.ConsumeMoney;
            Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(m_RmbID);
            if (rmb != null)
            {
                m_YuanBaoShenWang = rmb.Price / 100;
            }
            UIManager.SetLabel(m_RightBtnLabel, StrDictionary.GetClientDictionaryString(40002004, m_YuanBaoShenWang.ToString()));
        }
        UIManager.SetLabel(m_LeftMoneyNum, StrDictionary.GetClientDictionaryString(16000016));
        UIManager.SetLabel(m_RightMoneyNum, StrDictionary.GetClientDictionaryString(16000017));
    }

    private void InitItemList()
    { 
        Dictionary<int, int> Tip1 = new Dictionary<int, int>();//其实就是战令的免费组和付费组
        Dictionary<int, int> Tip2 = new Dictionary<int, int>();
        var datas = DataInstance<Tab_ZhanLingLibao>.Instance.GetData();
        var it = datas.GetEnumerator();
        // Each side reads its item lists at its own player index, one index shared by all rows of
        // that type.
        int tip1Index = ShenWangZhanLingData.WuShuangIndex;
        int tip2Index = ShenWangZhanLingData.ShenWangIndex;
        while (it.MoveNext())
        {
            if (it.Current.Value.Type == 1)//战令的免费组合
            {
                // A row adds nothing when its lists are too short for the index or when its id or
                // count is negative.
                if (it.Current.Value.ItemIDList.Count > tip1Index && it.Current.Value.ItemNumList.Count > tip1Index)
                {
                    int tempItemID = it.Current.Value.ItemIDList[tip1Index];
                    int tempBuyNum = it.Current.Value.ItemNumList[tip1Index];
                    if (tempItemID >= 0 && tempBuyNum >= 0)
                    {
                        // The same item id across several rows is merged into one entry. Example:
                        // two Type 1 rows that give item 100 with counts 5 and 3 at the index
                        // become one entry of 8.
                        if (Tip1.ContainsKey(tempItemID))
                        {
                            Tip1[tempItemID] = Tip1[tempItemID] + tempBuyNum;
                        }
                        else
                        {
                            Tip1.Add(tempItemID, tempBuyNum);
                        }
                    }
                }
            }
            else if (it.Current.Value.Type == 2)//战令的付费组合
            {
                if (it.Current.Value.ItemIDList.Count > tip2Index && it.Current.Value.ItemNumList.Count > tip2Index)
                {
                    int tempItemID = it.Current.Value.ItemIDList[tip2Index];
                    int tempBuyNum = it.Current.Value.ItemNumList[tip2Index];
                    if (tempItemID >= 0 && tempBuyNum >= 0)
                    {
                        if (Tip2.ContainsKey(tempItemID))
                        {
                            Tip2[tempItemID] = Tip2[tempItemID] + tempBuyNum;
                        }
                        else
                        {
                            Tip2.Add(tempItemID, tempBuyNum);
                        }
                    }
                }
            }
        }
        if (Tip1.Count > 0)
        {
            // UITool.GetOrCreateGo supplies one grid child per merged item, by running index from
            // m_ItemInfo.
            Dictionary<int, int>.Enumerator leftIt = Tip1.GetEnumerator();
            int tip1ChildCount = 0;
            GameObject txInfo1;
            while (leftIt.MoveNext())
            {
                int itemID = leftIt.Current.Key;
                txInfo1 = UITool.GetOrCreateGo(tip1ChildCount, m_LeftGrid.transform, m_ItemInfo);
                var itemCtrl = CheckAndAddComp<UIItemCtrl>(txInfo1);
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = itemID;
                item.ItemCount = leftIt.Current.Value;
                itemCtrl.ChangeItem(item);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                tip1ChildCount++;
                Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemID);
                if (tabItem != null)
                {
                    // Each child is named 9 minus the item's quality, so quality 5 becomes "4" and
                    // higher qualities get smaller names. Items missing from the table keep their
                    // previous name.
                    int newLastSiblingIndex = 9 - tabItem.Quality;
                    txInfo1.name = newLastSiblingIndex.ToString();
                }
            }
        }
        // Reposition and ResetPosition run even when a side has no items.
        m_LeftGrid.Reposition();
        m_LeftScrollView.ResetPosition();
        if (Tip2.Count > 0)
        {
            Dictionary<int, int>.Enumerator rightIt = Tip2.GetEnumerator();
            int tip2ChildCount = 0;
            GameObject txInfo2;
            while (rightIt.MoveNext())
            {
                int itemID = rightIt.Current.Key;
                txInfo2 = UITool.GetOrCreateGo(tip2ChildCount, m_RightGrid.transform, m_ItemInfo);
                var itemCtrl = CheckAndAddComp<UIItemCtrl>(txInfo2);
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = itemID;
                item.ItemCount = rightIt.Current.Value;
                itemCtrl.ChangeItem(item);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                tip2ChildCount++;
                Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemID);
                if (tabItem != null)
                {
                    int newLastSiblingIndex = 9 - tabItem.Quality;
                    txInfo2.name = newLastSiblingIndex.ToString();
                }
            }
        }
        m_RightGrid.Reposition();
        m_RightScrollView.ResetPosition();
    }

    /// <summary>
    /// Both update events land here. Each side shows its buy button only while its unlock check
    /// returns false.
    /// </summary>
    private void UpdateBtnState()
    {
        bool leftBuy = ShenWangZhanLingData.IsUnLockWuShuangZhanLing();
        m_LeftBuyBtn.SetActive(!leftBuy);
        m_LeftBuyFinish.SetActive(leftBuy);
        bool rightBuy = ShenWangZhanLingData.IsUnLockShenWangZhanLing();
        m_RightBuyBtn.SetActive(!rightBuy);
        m_RightBuyFinish.SetActive(rightBuy);
    }

    private void OnWuShuangBuyClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The OK button runs SendMessage; cancelling sends nothing. The message is built from the
        // price followed by a second dictionary string.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(16000015, m_YuanBaoWuShuang.ToString()+ StrDictionary.GetClientDictionaryString(16000012)), null, SendMessage);
    }

    void SendMessage()
    {
        CG_ZhanLingLibaoBuyTest_Ask request = new CG_ZhanLingLibaoBuyTest_Ask();
        // 1000 + m_FirstDay gives 1001, the same row whose price is on the left button.
        request.IdData = 1000 + m_FirstDay;
        NetworkSystem.Instance.SendMessage(request);
    }

    private void OnShenWangBuyClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Tab_RMB tabRmb = DataInstance<Tab_RMB>.Instance.GetDataById(m_RmbID);
        if (tabRmb == null)
            return;
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        // With a ShopId above 0 the amount passed is 1; otherwise it is Price / 100, matching the
        // right button label.
        int moneyToYuanBao = tabRmb.ShopId > 0 ? 1 : (tabRmb.Price / 100);
        Utils.Pay(tabRmb.Name, tabRmb.ID, 1, tabRmb.Price, tabRmb.Name, playerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), 
            playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName, loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName, 
            "Vip"+playerData.VipLvl.ToString(), tabRmb.PlatformProductId, tabRmb.ShopId, moneyToYuanBao.ToString());
    }

    void SendMessageShenwang()
    {
        CG_ZhanLingLibaoBuyTest_Ask request = new CG_ZhanLingLibaoBuyTest_Ask();
        request.IdData = 2000 + m_FirstDay;
        NetworkSystem.Instance.SendMessage(request);
    }

    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Closing goes through UIManager by this panel's id.
        UIManager.CloseUI(EUIID.UI_ShenWangZhanLingBuyTip);
    }
}
