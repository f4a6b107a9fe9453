/*
 * Tests for the LingBao panel, the QiLing window and the SoulPower window, using fake server data
 * for lingbao units, money and the bag. LingBaoData and SoulPower set up the player's state. Bag
 * and Money can then change that state in the middle of a test, to move a cost check from refused
 * to allowed. The checks cover labels, whether buttons are enabled, the last tip shown, and the
 * JSON of the asks sent after TestGame.Drain.
 */
using Shark;
using UnityEngine;
using Xunit;

public class LingBaoSoulPowerTests
{
    static PlayerData Pool => GameManager.gameManager.PlayerDataPool;

    // the server's bag: item id, count pairs
    static void Bag(params int[] items)
    {
        string list = "";
        for (int i = 0; i < items.Length; i += 2)
            list += (i > 0 ? "," : "") + "{\"ItemGuid\":" + (i + 1) + ",\"ItemId\":" + items[i] + ",\"ItemCount\":" + items[i + 1] + "}";
        TestGame.Send("GC_SyncBagItems {\"BagSize\":50,\"ItemList\":[" + list + "]}");
    }

    static void Money(int type, int value)
    {
        TestGame.Send("GC_UpdateMoney {\"MoneyType\":" + type + ",\"Value\":" + value + "}");
    }

    /// <summary>
    /// Lingbao 11 starts at level 1 with attribute 5 at Rate 4000. Tips are cleaned afterwards, so
    /// LastTip only reflects what the test itself triggers.
    /// </summary>
    static void LingBaoData(int money, params int[] bag)
    {
        TestGame.EnterGame();
        TestGame.Send("GC_SyncLingBaoData {\"Data\":{\"LingBaoList\":[{\"Id\":11,\"Level\":1,\"AttrList\":[{\"AttrId\":5,\"Rate\":4000}]}]}}");
        Money(3, money);
        Bag(bag);
        GameManager.gameManager.MessagtTipManager.CleanUp();
    }

    // the artifact window (3120) with its LingBao panel
    static AttributeList LingBaoPanel(int money, params int[] bag)
    {
        LingBaoData(money, bag);
        GameObject panel = TestGame.Show<ArtifactUILogic>(3120).transform.Find("LingBaoPanel").gameObject;
        return ComponentFactory.Inst.GetComponent<LingBaoPanel>(panel).GetAttrList();
    }

    // clicks a lingbao of the list: "type/ChildList/id"
    static void Select(AttributeList ui, string path)
    {
        // Clicks through UICamera, then runs one frame so the selection is applied before labels
        // are read.
        UICamera.Click(ui.m_lstGameObj[0].transform.Find(path).gameObject);
        FrameLoop.RunFrame();
    }

    [Fact]
    public void LingBaoPanelLevelsUpTheSelectedLingBao()
    {
        AttributeList ui = LingBaoPanel(5000);
        try
        {
            Select(ui, "1/ChildList/11");
            Assert.Equal("Jade Seal", ui.m_lstLabel[0].text);
            Assert.Equal("1", ui.m_lstLabel[3].text);
            // Level 1 shows "1%", and after the level-up reply level 2 shows "2%".
            Assert.Equal("1%", ui.m_lstLabel[7].text);
            TestGame.Drain();
            TestGame.Click(ui.m_lstUIButton[6]);
            Assert.Equal("{\"Id\":11}", TestGame.Next("CG_LingBaoLevelUp_Ask"));
            TestGame.Send("GC_LingBaoLevelUp_Ret {\"Unit\":{\"Id\":11,\"Level\":2}}");
            Assert.Equal("2", ui.m_lstLabel[3].text);
            Assert.Equal("2%", ui.m_lstLabel[7].text);
            Assert.Equal(2, Pool.LingBaoData.GetLingBaoUnitById(11).Level);
        }
        finally
        {
            UIManager.CloseUI(3120);
        }
    }

    [Fact]
    public void LingBaoUnlockAndLevelUpRefuseWithATipWhenShort()
    {
        AttributeList ui = LingBaoPanel(5000, 103000421, 2);
        try
        {
            // Lingbao 21 is not owned yet. With 1 of item 103000421 the unlock is refused with a
            // tip, and with 2 the ask is sent.
            Select(ui, "2/ChildList/21");
            Bag(103000421, 1);
            TestGame.Click(ui.m_lstUIButton[1]);
            Assert.Equal("Not enough items to unlock this lingbao", GameManager.gameManager.MessagtTipManager.LastTip);
            Bag(103000421, 2);
            TestGame.Drain();
            TestGame.Click(ui.m_lstUIButton[1]);
            Assert.Equal("{\"Id\":21}", TestGame.Next("CG_UnlockLingBao_Ask"));
            TestGame.Send("GC_UnlockLingBao_Ret {\"Unit\":{\"Id\":21,\"Level\":1}}");
            Assert.NotNull(Pool.LingBaoData.GetLingBaoUnitById(21));

            Select(ui, "1/ChildList/11");
            // Money type 3 at 0 must stop the level-up before any ask is sent, so Next returns
            // null.
            Money(3, 0);
            TestGame.Click(ui.m_lstUIButton[6]);
            Assert.Equal("Not enough money to level up", GameManager.gameManager.MessagtTipManager.LastTip);
            Assert.Null(TestGame.Next("CG_LingBaoLevelUp_Ask"));
        }
        finally
        {
            UIManager.CloseUI(3120);
        }
    }

    [Fact]
    public void QiLingWindowAsksForQiLingOfTheNamedLingBaoOnceItsItemsAreThere()
    {
        // Rate 4000 is shown as "(40%)" and the later 6000 as "(60%)". The button stays disabled
        // with only 1 of item 103000431.
        LingBaoData(0, 103000430, 1, 103000431, 1);
        AttributeList ui = TestGame.Show<LingBaoQiLing>(380).GetAttrList();
        CEventManager.Instance.FireEvent(EEventType.Event_LingBaoQiLingInit, 11);
        Assert.Equal("Jade Seal", ui.m_lstLabel[13].text);
        Assert.Equal("Lv.1", ui.m_lstLabel[12].text);
        Assert.Equal("(40%)", ui.m_lstLabel[8].text);
        Assert.False(ui.m_lstUIButton[0].isEnabled);
        Bag(103000430, 1, 103000431, 2);
        // The window reads the bag again only when the init event fires, so the event is fired
        // again after the bag changes.
        CEventManager.Instance.FireEvent(EEventType.Event_LingBaoQiLingInit, 11);
        TestGame.Drain();
        TestGame.Click(ui.m_lstUIButton[0]);
        Assert.Equal("{\"Id\":11}", TestGame.Next("CG_LingBaoQiLing_Ask"));
        TestGame.Send("GC_LingBaoQiLing_Ret {\"Unit\":{\"Id\":11,\"Level\":1,\"AttrList\":[{\"AttrId\":5,\"Rate\":6000}]}}");
        Assert.Equal("(60%)", ui.m_lstLabel[8].text);
        UIManager.CloseUI(380);
    }

    static AttributeList SoulPower(int money, params int[] bag)
    {
        TestGame.EnterGame();
        TestGame.Send("GC_SyncSoulPowerData {\"Data\":{\"PowerDataUnit\":[{\"Id\":11,\"Level\":1,\"Step\":1}]}}");
        // SoulPower costs use money type 20, where LingBao uses type 3.
        Money(20, money);
        Bag(bag);
        return TestGame.Show<SoulPowerPanel>(604).GetAttrList();
    }

    [Fact]
    public void SoulPowerWindowLevelsUpThePoint()
    {
        AttributeList ui = SoulPower(1000);
        Assert.Equal("Heart Wheel", ui.m_lstLabel[1].text);
        Assert.Equal("1", ui.m_lstLabel[19].text);
        // 1000 held against a cost of 500 is shown with an NGUI colour tag around the amount held.
        Assert.Equal("[FFFFFFFF]1000[-]/500", ui.m_lstLabel[0].text);
        TestGame.Drain();
        TestGame.Click(ui.m_lstUIButton[3]);
        Assert.Equal("{\"Type\":1,\"TableId\":11}", TestGame.Next("CG_UpOrLockSoulPower"));
        TestGame.Send("GC_SyncSoulPowerData {\"Data\":{\"PowerDataUnit\":[{\"Id\":11,\"Level\":2,\"Step\":1}]}}");
        Assert.Equal("2", ui.m_lstLabel[19].text);
        Assert.Equal("Step 1 Level 2", ui.m_lstLabel[39].text);
        // Button 2 opens window 608. The test waits for it and then closes both windows.
        TestGame.Click(ui.m_lstUIButton[2]);
        Assert.True(TestGame.RunUntil(() => UIManager.GetUIByUIInfo(608) != null));
        UIManager.CloseUI(608);
        UIManager.CloseUI(604);
    }

    [Fact]
    public void SoulPowerStepUpAndUnlockGoByTheirCosts()
    {
        AttributeList ui = SoulPower(0, 160030020, 2);
        // With money at 0 the level-up button is disabled, while the step-up ask (Type 2) still
        // goes out with 2 of item 160030020 in the bag.
        Assert.False(ui.m_lstUIButton[3].isEnabled);
        TestGame.Drain();
        TestGame.Click(ui.m_lstUIButton[4]);
        Assert.Equal("{\"Type\":2,\"TableId\":11}", TestGame.Next("CG_UpOrLockSoulPower"));

        TestGame.Click(ui.m_lstUIButton[6]);
        Assert.Equal("Left Wheel", ui.m_lstLabel[36].text);
        Assert.False(ui.m_lstUIButton[5].isEnabled);
        Bag(160030011, 1);
        // Button 6 is clicked again after the bag changes, so the unlock view re-reads it and
        // enables button 5.
        TestGame.Click(ui.m_lstUIButton[6]);
        TestGame.Click(ui.m_lstUIButton[5]);
        Assert.Equal("{\"UnLockId\":16}", TestGame.Next("CG_UnlockingSoulPower"));
        UIManager.CloseUI(604);
    }
}
