using System.Linq;
using Games.UI;
using Shark;
using UnityEngine;
using Xunit;

public class WingRankTests
{
    /// <summary>
    /// Reads the shared wing state from the global player data pool, so assertions see whatever the
    /// last GC_SyncWingData or GC_WingPractise_Ret left there.
    /// </summary>
    private static WingData Wing => GameManager.gameManager.PlayerDataPool.WingData;
    /// <summary>
    /// Holds only the most recent tip, so each assertion on it checks the feedback of the action
    /// just before.
    /// </summary>
    private static string Tip => GameManager.gameManager.MessagtTipManager.LastTip;

    /// <summary>
    /// Wraps the given comma-separated item objects in a GC_SyncBagItems message with a bag size of
    /// 100; Bag("") sends an empty ItemList.
    /// </summary>
    private static void Bag(string items)
    {
        TestGame.Send("GC_SyncBagItems {\"BagSize\":100,\"ItemList\":[" + items + "]}");
    }

    /// <summary>
    /// Runs the config and the wing sync before showing the panel; the wing sync sets wing 1001 at
    /// stage 0 with the given star count.
    /// </summary>
    private static WingPanel OpenWing(int star)
    {
        TestGame.EnterGame();
        TestGame.Send("GC_ServerConfig {}"); // the server opened long ago: every wing's opening day has come
        TestGame.Send("GC_SyncWingData {\"syncCode\":0,\"wingBigLevel\":0,\"wingSmallLevel\":" + star + ",\"wingId\":1001,\"WingList\":[{\"Id\":1001}]}");
        TestGame.Drain();
        return TestGame.Show<WingPanel>(EUIID.UI_WingPanel);
    }

    /// <summary>
    /// Fires the diamond tab event with index 1, then scans the wing grid held in game object slot
    /// 50 for the row whose table ID is 1003; First throws if that row is missing, which fails the
    /// test.
    /// </summary>
    private static void SelectPhoenix(AttributeList attr)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 1);
        Transform grid = attr.m_lstGameObj[50].transform;
        WingTableItem phoenix = Enumerable.Range(0, grid.childCount)
            .Select(i => ComponentFactory.Inst.GetComponent<WingTableItem>(grid.GetChild(i).gameObject))
            .First(w => w.m_wtm.ID == 1003);
        UICamera.Click(phoenix.m_itemCtrl.gameObject);
    }

    [Fact]
    public void WingPromotesBreaksUnlocksAndShowsAnAppearance()
    {
        // The bag holds 10 of 31001, 1 of 31002 and 2 of 31003, enough for the promotion and
        // unlock requests below; OpenWing(2) starts the wing at star 2.
        Bag("{\"ItemGuid\":1,\"ItemId\":31001,\"ItemCount\":10},{\"ItemGuid\":2,\"ItemId\":31002,\"ItemCount\":1},{\"ItemGuid\":3,\"ItemId\":31003,\"ItemCount\":2}");
        WingPanel panel = OpenWing(2);
        AttributeList attr = panel.GetAttrList();
        try
        {
            TestGame.Click(attr.m_lstUIButton[3]);
            Assert.Equal("{\"type\":1}", TestGame.Next("CG_WingPractise_Ask"));
            // The reply moves star 2 to 3 and sets exp to 40, and the asserts check that the data
            // pool took both values.
            TestGame.Send("GC_WingPractise_Ret {\"type\":1,\"result\":0,\"wingBigLevel\":0,\"wingSmallLevel\":3,\"exp\":40}");
            Assert.Equal(eWingSmallLevel.THIRD, Wing.WingSmallLevel);
            Assert.Equal(40, Wing.Exp);
            Assert.Equal("The wing gained a star.", Tip);

            // A reply with no click before it moves the wing to star 5; the break-through click
            // that follows then sends type 2.
            TestGame.Send("GC_WingPractise_Ret {\"type\":1,\"result\":0,\"wingBigLevel\":0,\"wingSmallLevel\":5}");
            TestGame.Click(attr.m_lstGameObj[33].GetComponent<UIButton>());
            Assert.Equal("{\"type\":2}", TestGame.Next("CG_WingPractise_Ask"));
            // Wire big level 1 maps to eWingBigLevel.SECOND, so with small level 1 the base data
            // name reads "Stage 2 Star 1".
            TestGame.Send("GC_WingPractise_Ret {\"type\":2,\"result\":0,\"wingBigLevel\":1,\"wingSmallLevel\":1}");
            Assert.Equal(eWingBigLevel.SECOND, Wing.WingBigLevel);
            Assert.Equal("Stage 2 Star 1", Wing.WinBaseData.Name);

            SelectPhoenix(attr);
            // Wing 1003 is not owned yet, so the button in slot 32 asks with type 1 to unlock it.
            TestGame.Click(attr.m_lstGameObj[32].GetComponent<UIButton>());
            Assert.Equal("{\"type\":1,\"wingId\":1003}", TestGame.Next("CG_WingChange_Ask"));

            // Once 1003 is in the owned list, the same button sends type 0 to show that wing
            // instead.
            TestGame.Send("GC_UpdateWingUnit {\"Unit\":{\"Id\":1003}}");
            TestGame.Click(attr.m_lstGameObj[32].GetComponent<UIButton>());
            Assert.Equal("{\"type\":0,\"wingId\":1003}", TestGame.Next("CG_WingChange_Ask"));
            TestGame.Send("GC_WingChange_Ret {\"type\":0,\"result\":0,\"wingId\":1003}");
            Assert.Equal(1003, Wing.WingId);
            Assert.Equal("Now showing Phoenix Wing.", Tip);
        }
        finally
        {
            // Closing in finally means a failed assert still leaves no open wing panel for the
            // next test.
            UIManager.CloseUI(EUIID.UI_WingPanel);
            FrameLoop.RunFrame(); // the window's destroy runs here, not in the next test
        }
    }

    [Fact]
    public void WingRefusesWithoutItemsAndKeepsLevelsOnAFailedBreak()
    {
        // With an empty bag, both the promotion and the unlock checks refuse on the client.
        Bag("");
        WingPanel panel = OpenWing(2);
        AttributeList attr = panel.GetAttrList();
        try
        {
            TestGame.Click(attr.m_lstUIButton[3]);
            Assert.Equal("Not enough materials to promote the wing.", Tip);
            // a marker: whatever the click sent would reach the server before it
            NetworkSystem.Instance.SendMessage(new CG_WingPractise_Ask { type = 0 });
            // Getting the marker back as the next message proves that the refused click sent
            // nothing.
            Assert.Equal("{\"type\":0}", TestGame.Next("CG_WingPractise_Ask"));

            // A type 2 reply with result 2 only shows the tip; the star stays at 2, as OpenWing
            // set it.
            TestGame.Send("GC_WingPractise_Ret {\"type\":2,\"result\":2}");
            Assert.Equal("Break-through failed: level too low.", Tip);
            Assert.Equal(eWingSmallLevel.SECOND, Wing.WingSmallLevel);

            SelectPhoenix(attr);
            TestGame.Click(attr.m_lstGameObj[32].GetComponent<UIButton>());
            Assert.Equal("Not enough items to unlock this wing.", Tip);
            // The same marker check as above, here for the refused unlock.
            NetworkSystem.Instance.SendMessage(new CG_WingChange_Ask { type = 0, wingId = 0 });
            Assert.Equal("{\"type\":0,\"wingId\":0}", TestGame.Next("CG_WingChange_Ask"));
        }
        finally
        {
            UIManager.CloseUI(EUIID.UI_WingPanel);
            FrameLoop.RunFrame(); // the window's destroy runs here, not in the next test
        }
    }

    [Fact]
    public void LeaderboardListsRowsAndShowsTheChosenPlayer()
    {
        TestGame.EnterGame();
        TestGame.Drain();
        RankUILogic panel = TestGame.Show<RankUILogic>(134);
        try
        {
            // Opening the panel asks for list Id 0 in group 0.
            Assert.Equal("{\"Id\":0,\"Group\":0}", TestGame.Next("CG_RankListAsk"));
            string me = "{\"Guid\":1001,\"RankId\":0,\"IntParam1\":1,\"IntParam2\":10,\"LongParam1\":500,\"StrParam1\":\"Alice\"}";
            // Bob is first, and Alice appears twice with guid 1001, the test player's own, as the
            // "This is you." tip below shows; the panel builds only two rows and asks for the
            // first row's player, guid 2001.
            TestGame.Send("GC_RankListRet {\"Id\":0,\"Group\":0,\"RankList\":[{\"Guid\":2001,\"RankId\":0,\"IntParam1\":1,\"IntParam2\":20,\"LongParam1\":900,\"StrParam1\":\"Bob\"}," + me + "," + me + "]}");
            Assert.Equal("{\"rankId\":0,\"guid\":2001}", TestGame.Next("CG_RankViewPlayerInfo"));
            Transform rows = panel.m_RankWarpContent.transform;
            RankItem bob = ComponentFactory.Inst.GetComponent<RankItem>(rows.GetChild(0).gameObject);
            RankItem alice = ComponentFactory.Inst.GetComponent<RankItem>(rows.GetChild(1).gameObject);
            Assert.Equal("Bob", bob.m_NameLabel.text);
            Assert.Equal(2, rows.childCount);
            // Alice sits at place 2, so the own-rank icon uses the second sprite.
            Assert.Equal("paiming_02", panel.m_MyRankIcon.spriteName);

            // Clicking your own row only shows a tip, while clicking another player's row sends a
            // CG_CheckOtherPlayerInfo request.
            TestGame.Click(alice.GetAttrList().m_lstUIButton[0]);
            Assert.Equal("This is you.", Tip);
            TestGame.Click(bob.GetAttrList().m_lstUIButton[0]);
            Assert.Equal("{\"Guid\":2001}", TestGame.Next("CG_CheckOtherPlayerInfo"));

            // The view reply appends a combat display under combatShowRoot; its last child carries
            // the fighting value 88888.
            TestGame.Send("GC_RankViewPlayerInfo {\"rankId\":0,\"guid\":2001,\"fighting\":88888,\"occupation\":10,\"Sex\":2}");
            Transform root = panel.combatShowRoot.transform;
            Assert.Equal(88888, ComponentFactory.Inst.GetComponent<CombatShow>(root.GetChild(root.childCount - 1).gameObject).CombatValue);
            Assert.True(panel.renderTex.gameObject.activeSelf);

            UICamera.Click(panel.m_MainGrid.transform.GetChild(2).gameObject);
            Assert.Equal("{\"Id\":20,\"Group\":0}", TestGame.Next("CG_RankListAsk"));
            // The sub grid fills over later frames, so RunUntil waits for its three tabs before
            // clicking the second, which asks for list 25.
            Assert.True(TestGame.RunUntil(() => panel.m_SubGrid.transform.childCount == 3));
            UICamera.Click(panel.m_SubGrid.transform.GetChild(1).gameObject);
            Assert.Equal("{\"Id\":25,\"Group\":0}", TestGame.Next("CG_RankListAsk"));
        }
        finally
        {
            // Teardown clicks the panel's first button in finally, so it runs even after a failed
            // assert.
            TestGame.Click(panel.GetAttrList().m_lstUIButton[0]);
        }
    }

    [Fact]
    public void LeaderboardShowsUnrankedSelfNoModelWithoutItsRowAndEmptyLists()
    {
        TestGame.EnterGame();
        RankUILogic panel = TestGame.Show<RankUILogic>(134);
        try
        {
            // Entries here carry only Guid and IntParam2, and the own rank label still reads "Not
            // ranked".
            TestGame.Send("GC_RankListRet {\"Id\":0,\"RankList\":[{\"Guid\":2001,\"IntParam2\":20},{\"Guid\":1001,\"IntParam2\":10}]}");
            Assert.Equal("Not ranked", panel.m_MyRank.text);
            // A view reply with occupation 90 leaves the newest combat display inactive.
            TestGame.Send("GC_RankViewPlayerInfo {\"rankId\":0,\"guid\":2001,\"fighting\":5,\"occupation\":90,\"Sex\":1}");
            Transform root = panel.combatShowRoot.transform;
            Assert.False(root.GetChild(root.childCount - 1).gameObject.activeSelf);

            // An empty list sets m_Other to "0", shows the search notice and hides the combat
            // root.
            TestGame.Send("GC_RankListRet {\"Id\":0,\"RankList\":[]}");
            Assert.Equal("0", panel.m_Other.text);
            Assert.True(panel.m_SearchNotice.activeSelf);
            Assert.False(panel.combatShowRoot.activeSelf);
        }
        finally
        {
            TestGame.Click(panel.GetAttrList().m_lstUIButton[0]);
        }
    }
}
