using System;
using System.Linq;
using Shark;
using UnityEngine;
using Xunit;

public class ShopGiftTests
{
    static PlayerData Pool => GameManager.gameManager.PlayerDataPool;
    static string Tip => GameManager.gameManager.MessagtTipManager.LastTip;
    static AttributeList Attr(Component c) => c.GetComponent<AttributeList>();
    /// <summary>
    /// The AttributeList on the root of the open window with that id; it assumes the window is
    /// open.
    /// </summary>
    static AttributeList Win(int id) => Attr(UIManager.GetUIByUIInfo(id).transform);
    static string Label(GameObject go, string path) => go.transform.Find(path).GetComponent<UILabel>().text;
    static void Money(int type, long value) => TestGame.Send("GC_UpdateMoney {\"MoneyType\":" + type + ",\"Value\":" + value + "}");

    [Fact]
    public void BagIsFilledUpdatedAndCountedFromServerMessages()
    {
        TestGame.EnterGame();
        // Two stacks of 20001, five unbound and three bound, plus one equip; counts by data id sum
        // the stacks, so 8 in all and 3 bound.
        TestGame.Send("GC_SyncBagItems {\"BagSize\":50,\"ItemList\":[{\"ItemGuid\":11,\"ItemId\":20001,\"ItemCount\":5},{\"ItemGuid\":12,\"ItemId\":20001,\"ItemCount\":3,\"BindFlag\":true}],\"EquipList\":[{\"ItemGuid\":21,\"ItemId\":555}]}");
        var bag = Pool.BackPack;
        Assert.Equal(8, bag.GetItemCountByDataId(20001));
        Assert.Equal(3, bag.GetBindItemCountByDataId(20001));
        TestGame.Send("GC_UpdateItem {\"Item\":{\"ItemGuid\":13,\"ItemId\":20002,\"ItemCount\":2}}");
        TestGame.Send("GC_UpdateItem {\"Item\":{\"ItemGuid\":11,\"ItemId\":20001,\"ItemCount\":4}}");
        TestGame.Send("GC_DelItem {\"ItemGuid\":12,\"Count\":3}");
        Assert.Equal(2, bag.GetItemCountByDataId(20002));
        Assert.Equal(4, bag.GetItemCountByDataId(20001));
        Assert.Equal(0, bag.GetBindItemCountByDataId(20001));
        Assert.Equal(47, bag.GetCanContainerSize());
    }

    // the shop window with its trade panel, which asks for the goods of its first tab; from the server: 1000001 for 10 yuanbao, 1000002 for 100 gold at 80%
    static AttributeList OpenShop()
    {
        TestGame.EnterGame();
        TestGame.Drain();
        AttributeList a = Attr(TestGame.Show<ShopTabLogic>(UIInfo.ShopUI).transform.Find("ShopChengPanel"));
        Transform tab = a.m_lstGameObj[3].transform.GetChild(0);
        Assert.Equal("Limited", Label(tab.gameObject, "InactiveBtn/Label"));
        Assert.Equal("{\"ShopId\":1}", TestGame.Next("CG_RequestShopGoods"));
        TestGame.Send("GC_ShopGoods_Ret {\"ShopId\":1,\"Goods\":[{\"GoodsId\":1000001,\"ItemId\":20001,\"Price\":10,\"MoneyType\":1,\"Count\":-1},{\"GoodsId\":1000002,\"ItemId\":20002,\"Price\":100,\"MoneyType\":0,\"Discount\":8,\"Count\":3}],\"RefreshType\":1,\"RefreshTime\":1200,\"CanRefreshByHand\":true,\"RefreshMoneyType\":1,\"RefreshMoneyNum\":20}");
        return a;
    }

    [Fact]
    public void ShopBuysTheChosenQuantityAfterConfirmAndRefreshes()
    {
        try
        {
            AttributeList a = OpenShop();
            Transform goods = a.m_lstGameObj[7].transform;
            // Goods rows are named by GoodsId, in the order the server sent them.
            Assert.Equal("1000001", goods.GetChild(0).name);
            Assert.Equal("80", Label(goods.GetChild(1).gameObject, "LabelMoney"));
            TestGame.Click(a.m_lstUIButton[6]);
            TestGame.Click(a.m_lstUIButton[6]);
            Assert.Equal("3", Label(a.m_lstGameObj[12], "Amount/UIInput/LabelNum"));
            // 1000 yuanbao covers 3 of 1000001 at 10 each, so the buy click brings up the
            // MessageBox instead of a refusal.
            Money(1, 1000);
            TestGame.Click(a.m_lstUIButton[8]);
            Assert.True(PlayerScene.IsShown("MessageBox"));
            // Only the MessageBox's first button sends the buy, with the chosen amount 3 and money
            // type 1.
            TestGame.Click(Win(UIInfo.MessageBox).m_lstUIButton[0]);
            Assert.Equal("{\"shopItemId\":1000001,\"shopItemNum\":3,\"moneyType\":1}", TestGame.Next("CG_ShopBuy_Ask"));
            TestGame.Click(a.m_lstUIButton[4]);
            Assert.Equal("{\"ShopTypeId\":1}", TestGame.Next("CG_ShopRefresh_Ask"));
            // A buy reply with Count 0 for 1000002 marks its row (child 1) SoldOut without a new
            // goods list.
            TestGame.Send("GC_ShopBuy_Ret {\"Succ\":true,\"ShopItemId\":1000002,\"Count\":0}");
            Assert.True(goods.GetChild(1).Find("SoldOut").gameObject.activeSelf);
        }
        finally
        {
            UIManager.CloseUI(UIInfo.ShopUI);
        }
    }

    [Fact]
    public void ShopRefusesWithoutEnoughMoney()
    {
        try
        {
            AttributeList a = OpenShop();
            Money(0, 0);
            // 5 yuanbao is below the 10 that 1000001 costs, so the buy click shows the tip and no
            // MessageBox.
            Money(1, 5);
            TestGame.Click(a.m_lstUIButton[8]);
            Assert.Equal("Not enough YuanBao.", Tip);
            Assert.False(PlayerScene.IsShown("MessageBox"));
            // Selects the second good, priced in gold. With gold at 0 the buy click opens
            // BuyBoxPanel after two frames instead of buying.
            UICamera.Click(a.m_lstGameObj[7].transform.GetChild(1).gameObject);
            TestGame.Click(a.m_lstUIButton[8]);
            FrameLoop.RunFrames(2);
            Assert.True(PlayerScene.IsShown("BuyBoxPanel"));
        }
        finally
        {
            UIManager.CloseUI(20);
            UIManager.CloseUI(UIInfo.ShopUI);
        }
    }

    /// <summary>
    /// Sends one select gift, id 1 at status 0, with the given end time. That time is in
    /// milliseconds of server time, so adding 3600000 gives one hour.
    /// </summary>
    static void SendGifts(long end) => TestGame.Send("GC_ZiXuanLiBao_Ret {\"libaoList\":[{\"status\":0,\"id\":1}],\"endTime\":" + end + "}");

    [Fact]
    public void SelectGiftRewardsAreChosenInTip862AndBoughtIn861()
    {
        TestGame.EnterGame();
        SendGifts(ServerTimeHelper.CurServerTime + 3600000);
        TestGame.Show<SpActivityUI>(861);
        AttributeList gift = Attr(Attr(GameObject.Find("SpSelectGiftPanel").transform).m_lstGameObj[0].transform.GetChild(0));
        Assert.Equal("₩3000", gift.m_lstLabel[0].text);
        // Object 5 stays hidden until a reward has been chosen in every group.
        Assert.False(gift.m_lstGameObj[5].activeSelf);
        TestGame.Click(gift.m_lstUIButton[1]);
        FrameLoop.RunFrames(2);
        AttributeList tip = Win(862);
        // For each of the three groups the second choice (child 1) is clicked, its name checked at
        // the end of the label, and button 1 confirms it; after the third, the selection panel
        // closes.
        foreach (string name in new[] { "Red Blade", "Orange Amulet", "Blue Stone" })
        {
            UICamera.Click(tip.m_lstGameObj[3].transform.GetChild(1).gameObject);
            Assert.EndsWith(name, tip.m_lstLabel[0].text);
            TestGame.Click(tip.m_lstUIButton[1]);
        }
        Assert.False(PlayerScene.IsShown("SpGiftSelectPanel"));
        Assert.True(gift.m_lstGameObj[5].activeSelf);
        TestGame.Drain();
        TestGame.Click(gift.m_lstUIButton[0]);
        Assert.Equal("{\"id\":1,\"rewardIdSelect\":[10102,10202,10302]}", TestGame.Next("CG_ZiXuanLiBaoConfirm_Ask"));
        TestGame.Send("GC_ZiXuanLiBaoConfirm_Ret {\"id\":1,\"rewardIdSelect\":[10102,10202,10302]}");
        Assert.Equal(1, Pool.ZiXuanLiBaoData.Single().status);
        Assert.True(gift.m_lstGameObj[4].activeSelf);
        UIManager.CloseUI(861);
    }

    [Fact]
    public void ExpiredSelectGiftOfferCloses861()
    {
        TestGame.EnterGame();
        SendGifts(ServerTimeHelper.CurServerTime + 3600000);
        TestGame.Show<SpActivityUI>(861);
        // An end time one second in the past closes window 861 by itself; RunUntil allows this to
        // take frames, and no finally is needed.
        SendGifts(ServerTimeHelper.CurServerTime - 1000);
        Assert.True(TestGame.RunUntil(() => !PlayerScene.IsShown("SpActivityUI")));
    }

    [Fact]
    public void VipTaskClaimsWhenDoneAndOpensItsWindowWhenNot()
    {
        TestGame.EnterGame();
        Transform grid = TestGame.Show<VIPLuxuryGifts>(3141).transform.Find("TaskGrid");
        try
        {
            // Two tasks, status 0 and 1. Only the status 1 task (child 1) shows 1/1 with a red
            // dot.
            TestGame.Send("GC_VipHaoli_Ret {\"Action\":0,\"Param\":0,\"Data\":{\"Data\":[{\"TaskList\":[{\"Status\":0},{\"Status\":1}]}]}}");
            var item = ComponentFactory.Inst.GetComponent<VIPTaskItem>(grid.GetChild(1).gameObject);
            Assert.Equal("(1/1)", item.m_TaskProgress.text);
            Assert.Equal("Open the special activity", item.m_TaskDesc.text);
            Assert.True(item.m_RedPoint.activeSelf);
            TestGame.Drain();
            UICamera.Click(item.gameObject);
            // Clicking a done task claims it with Action 2 and Param 1, which is that task's index
            // in the list.
            Assert.Equal("{\"Action\":2,\"Param\":1}", TestGame.Next("CG_VipHaoli_Ask"));
            item = ComponentFactory.Inst.GetComponent<VIPTaskItem>(grid.GetChild(0).gameObject);
            Assert.Equal("(0/1)", item.m_TaskProgress.text);
            UICamera.Click(item.gameObject);
            Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("SpActivityUI")));
            UIManager.CloseUI(861);
        }
        finally { UIManager.CloseUI(3141); }
    }

    [Fact]
    public void VipInvestmentRunsItsDaysWithTheRewardsOfItsRefreshType()
    {
        TestGame.EnterGame();
        // Server time is in milliseconds, so multiplying by TicksPerMillisecond gives DateTime
        // ticks for the start dates below.
        DateTime today = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        // Builds an investment whose start date, as yyyyMMdd, lies the given number of days before
        // today.
        Func<int, string> invest = days => "GC_VIPInvest_Ret {\"OptType\":1,\"VIPInvestType\":1,\"RefreshType\":2,\"VIPInvestStartTime\":" + today.AddDays(-days).ToString("yyyyMMdd") + "}";
        var d = Pool.VIPInvestData;
        TestGame.Send(invest(2));
        Assert.True(d.IsHaveVIPInvest());
        // Started two days ago, the day count is 2 and refresh type 2 gives the gift rows 3 and 4.
        Assert.Equal(2, d.GetDayTags());
        Assert.Equal(new[] { 3, 4 }, d.GetCurGiftList().Select(r => r.Id));
        // Started seven days ago, the investment is no longer held.
        TestGame.Send(invest(7));
        Assert.False(d.IsHaveVIPInvest());
    }

    [Fact]
    public void GrowGiftFundShowsStatesBuysAndClaimsTheExtraReward()
    {
        TestGame.EnterGame();
        // The grow fund has entry states 1 and 2 and an extra reward at state 1. This gives two
        // entries in the grid and object 5 shown.
        TestGame.Send("GC_ChengZhangLibao_Ret {\"ChengZhangStateList\":[1,2],\"ExtraRewardState\":1}");
        AttributeList a = Attr(TestGame.Show<FuLiDaTingPanel>(3140).transform.Find("GrowGiftPanel"));
        try
        {
            Assert.Equal("680", a.m_lstLabel[0].text);
            Assert.Equal(2, a.m_lstGameObj[3].transform.childCount);
            Assert.True(a.m_lstGameObj[5].activeSelf);
            TestGame.Drain();
            TestGame.Click(a.m_lstUIButton[3]);
            // Button 3 buys fund 2001 and button 4 claims the extra reward with an empty request.
            Assert.Equal("{\"IdData\":2001}", TestGame.Next("CG_ChengZhangLibaoBuyTest_Ask"));
            TestGame.Click(a.m_lstUIButton[4]);
            Assert.Equal("{}", TestGame.Next("CG_ChengZhangLibaoAdd_Ask"));
        }
        finally { UIManager.CloseUI(3140); }
    }

    [Fact]
    public void BattlePassBuysTheFreeOneAfterConfirmAndThePaidOneStaysLockedUnpaid()
    {
        TestGame.EnterGame();
        TestGame.Send("GC_ZhanLingLibao_Ret {\"WuShuangIndex\":0,\"ShenWangIndex\":1,\"WuShuangUnlock\":false,\"ShenWangUnlock\":false}");
        // ComponentBase is enough here because only the window's AttributeList is used.
        AttributeList t = Attr(TestGame.Show<ComponentBase>(EUIID.UI_ShenWangZhanLingBuyTip).transform);
        Assert.Equal("680", t.m_lstLabel[2].text);
        Assert.Equal("Buy for 98", t.m_lstLabel[3].text);
        Assert.Equal(2, t.m_lstGameObj[1].transform.childCount);
        TestGame.Drain();
        TestGame.Click(t.m_lstUIButton[1]);
        // The free pass (1001) is bought only after the MessageBox is confirmed with its first
        // button.
        TestGame.Click(Win(UIInfo.MessageBox).m_lstUIButton[0]);
        Assert.Equal("{\"IdData\":1001}", TestGame.Next("CG_ZhanLingLibaoBuyTest_Ask"));
        TestGame.Click(t.m_lstUIButton[2]);
        // The paid pass goes through the channel connector as an order for product 201. While it
        // stays unpaid, the pass stays locked and button 2 stays visible.
        PayOrder order = ChanConnector.Orders.Last();
        Assert.Equal(201, order.productId);
        Assert.False(order.paid);
        Assert.False(Pool.ShenWangZhanLingData.IsUnLockShenWangZhanLing());
        Assert.True(t.m_lstUIButton[2].gameObject.activeSelf);
        UIManager.CloseUI(EUIID.UI_ShenWangZhanLingBuyTip);
    }

    [Fact]
    public void TempCombatPromptShowsTheBestSpotAndOkPathsThere()
    {
        TestGame.EnterGame();
        PlayerPreferenceData.AutoCombatWhenAFK = true;
        // A defence of 1500 alone opens prompt 428, which names the best spot for that defence.
        TestGame.Send("GC_SyncTempCombat {\"PMDefence\":1500}");
        AttributeList a = Win(428);
        Assert.Equal("Your defence 1500 fits Ash Wolves at Ash Plains. Go there to fight?", a.m_lstGameObj[5].GetComponent<UILabel>().text);
        Assert.StartsWith("Go(2", a.m_lstGameObj[6].GetComponent<UILabel>().text);
        TestGame.Click(a.m_lstUIButton[1]);
        // Button 1 then button 3 start the path to scene 3 without a ConfirmPay window, and turn
        // auto combat when AFK off.
        TestGame.Click(a.m_lstUIButton[3]);
        Assert.False(PlayerScene.IsShown("ConfirmPay"));
        Assert.Equal(3, GameManager.gameManager.AutoSearch.EndPoint.SceneID);
        Assert.False(PlayerPreferenceData.AutoCombatWhenAFK);
        // Stopped so later tests do not start in the middle of an auto path.
        GameManager.gameManager.AutoSearch.IsAutoSearching = false;
    }
}
