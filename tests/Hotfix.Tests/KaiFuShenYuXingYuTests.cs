/*
 * Tests for the open-server ranking and board, the ShenYu consume ranking, the XingYu star map and
 * the MaiDian star-soul windows, all driven through the shared TestGame harness. Each test follows
 * the same steps: it fakes server messages with TestGame.Send, opens a window by its UI id, clicks
 * buttons found by their position in the window's attribute lists, and then checks label text,
 * object visibility, or the JSON of the next ask the client sent. Config is the usual entry point.
 * It enters the game and pushes a server config whose open time sits a chosen number of
 * milliseconds in the past. Several tests overwrite global player data or config, and they reset
 * or close these in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Shark;
using UnityEngine;
using Xunit;

public class KaiFuShenYuXingYuTests
{
    /// <summary>
    /// One day in milliseconds: 24 × 3600 × 1000 = 86 400 000. It is added to or taken from
    /// CurServerTime, so server times here are in milliseconds.
    /// </summary>
    const long Day = 86400000;

    /// <summary>
    /// Enters the game and sends a config whose ServerOpenTime is now minus ago. The extra text is
    /// spliced in before the closing brace, so it must begin with a comma, for example
    /// ",\"ShenYuConsumeGrop\":1".
    /// </summary>
    static void Config(string extra = "", long ago = 0)
    {
        TestGame.EnterGame();
        TestGame.Send("GC_ServerConfig {\"ServerOpenTime\":" + (ServerTimeHelper.CurServerTime - ago) + extra + "}");
    }

    /// <summary>
    /// Both helpers read the window's attribute list, so the indexes the tests use are positions in
    /// that list.
    /// </summary>
    static List<UILabel> Labels(ComponentBase c) => c.GetAttrList().m_lstLabel;
    static List<UIButton> Buttons(ComponentBase c) => c.GetAttrList().m_lstUIButton;

    [Fact]
    public void KaiFuRankingShowsMyRankAndCloses()
    {
        Config();
        TestGame.Drain();
        var ui = TestGame.Show<KaiFuActivityUI>(313);
        // Opening window 313 must itself send a ranking ask for RankId 101.
        Assert.Equal("{\"RankId\":101}", TestGame.Next("CG_GetKaiFuPaiHang_Ask"));
        // The only row carries the player's own guid, so the window should find the player at rank
        // 1 and show IntParam1 65 as the level.
        TestGame.Send("GC_UpdateKaiFuPaiHangRank {\"RankId\":101,\"Rank\":{\"RankList\":[{\"Guid\":" + TestGame.PlayerGuid + ",\"IntParam1\":65,\"StrParam1\":\"Me\"}]}}");
        Assert.Equal("My rank: 1", Labels(ui)[3].text);
        Assert.Equal("Lv.65", Labels(ui)[2].text);
        // Clicking button 1 must both close window 313 and reset the current ranking index to -1.
        TestGame.Click(Buttons(ui)[1]);
        Assert.Null(UIManager.GetUIByUIInfo(313));
        Assert.Equal(-1, GameManager.gameManager.PlayerDataPool.CurKaiFuPaiHangIndex);
    }

    [Fact]
    public void KaiFuRankingOfAShorterTabHidesTheRowsLeftOver()
    {
        Config();
        var ui = TestGame.Show<KaiFuActivityUI>(313);
        Transform grid = ui.GetAttrList().m_lstGameObj[6].transform;
        // Counts only the grid rows that are active, so rows that exist but are hidden are not
        // counted.
        Func<int> shown = () => Enumerable.Range(0, grid.childCount).Count(i => grid.GetChild(i).gameObject.activeSelf);
        try
        {
            // The first pass fills 3 rows for RankId 101, and the second fills 2 for RankId 102.
            // The second count only passes if the row left over from the first pass is hidden.
            // Element 0 is the RankId, so the expected count is Length - 1.
            foreach (int[] rank in new[] { new[] { 101, 7, 8, 9 }, new[] { 102, 7, 8 } })
            {
                // For {102, 7, 8} this builds two entries, with guids 7 and 8, both with IntParam1
                // 60.
                TestGame.Send("GC_UpdateKaiFuPaiHangRank {\"RankId\":" + rank[0] + ",\"Rank\":{\"RankList\":["
                    + string.Join(",", rank.Skip(1).Select(g => "{\"Guid\":" + g + ",\"IntParam1\":60}")) + "]}}");
                TestGame.Click(Buttons(ui)[3]);
                Assert.Equal(rank.Length - 1, shown());
            }
        }
        finally
        {
            // Closing in finally keeps a failed assertion from leaving window 313 open for later
            // tests.
            UIManager.CloseUI(313);
        }
    }

    [Fact]
    public void KaiFuBoardCountsDownOpensTheNoticeAndReviewIsAskedAndClaimed()
    {
        TestGame.EnterGame();
        // OpenSvrTime lives in a private field of the HotfixCfgMgr singleton, so it is reached by
        // reflection and changed in place.
        var cfg = (HotFixCfg)typeof(HotfixCfgMgr).GetField("mHotFixCfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Singleton<HotfixCfgMgr>.Instance);
        // Sets the open time 2 days, 3 hours, 4 minutes and 30 seconds ahead, in yyMMddHHmmss
        // form. The board should then read "02", "03" and "04". The 30 extra seconds keep the
        // minutes at 04 while the test runs.
        cfg.OpenSvrTime = DateTime.Now.AddSeconds(2 * 86400 + 3 * 3600 + 4 * 60 + 30).ToString("yyMMddHHmmss");
        try
        {
            UIManager.ShowUI(UIInfo.LoginUI); // the board shows over the login
            var board = TestGame.Show<KaiFuBoardLogic>(858);
            Assert.True(TestGame.RunUntil(() => Labels(board)[0].text == "02"));
            Assert.Equal("03", Labels(board)[1].text);
            Assert.Equal("04", Labels(board)[2].text);
            TestGame.Click(Buttons(board)[2]);
            Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("PlacardUI")));
        }
        finally
        {
            // Clearing the open time and closing the windows in finally stops the future open time
            // and the board from leaking into other tests.
            cfg.OpenSvrTime = null;
            UIManager.CloseUI(UIInfo.Notice);
            UIManager.CloseUI(858);
        }

        var logs = new List<string>();
        // The first argument of LogCallback is the log message, so only message texts are
        // collected.
        Application.LogCallback onLog = (c, s, t) => logs.Add(c);
        Application.logMessageReceived += onLog;
        TestGame.Click(Buttons(TestGame.Show<ReviewLogic>(859))[1]);
        // The handler is removed straight after the click, so only logs raised by that click are
        // checked.
        Application.logMessageReceived -= onLog;
        Assert.Contains("[SDK] StoreReview", logs);
        UIManager.CloseUI(859);

        // Mission 2901 at value 0 is sent before window 3142 opens. The later update to 1 must
        // swap object 2 for object 3.
        TestGame.Send("GC_UpdateMissionData {\"Ids\":[2901],\"Values\":[0]}");
        var ui = TestGame.Show<OperationActivityUILogic>(3142);
        try
        {
            var go = ComponentFactory.Inst.GetComponent<ReviewPanelLogic>(ui.transform.Find("ReviewRewardPanel").gameObject).GetAttrList().m_lstGameObj;
            Assert.Equal(2, go[0].transform.childCount);
            // Drained before the click, so the ask checked next comes from the click and not from
            // opening the window.
            TestGame.Drain();
            TestGame.Click(go[2].GetComponent<UIButton>());
            Assert.Equal("{}", TestGame.Next("CG_StoreReview_Ask"));
            TestGame.Send("GC_UpdateMissionData {\"Ids\":[2901],\"Values\":[1]}");
            Assert.False(go[2].activeSelf);
            Assert.True(go[3].activeSelf);
        }
        finally { UIManager.CloseUI(3142); }
    }

    [Fact]
    public void ShenYuConsumeRankClaimsAndTipMasksOthers()
    {
        long now = ServerTimeHelper.CurServerTime;
        // The consume activity runs from a day ago to a day ahead, so it is open while the test
        // runs.
        Config(",\"ShenYuConsumeStartTime\":" + (now - Day) + ",\"ShenYuConsumeEndTime\":" + (now + Day) + ",\"ShenYuConsumeGrop\":1");
        TestGame.Drain();
        var ui = TestGame.Show<ShenYuKuaFuConsumeLogic>(867);
        Assert.Equal("{\"RankKind\":108}", TestGame.Next("CG_RequestShenYuRechargeRank_Ask"));
        // The message text is kept so it can be sent again for the second window. The player is
        // rank 1 with AwardId 4 and RewardStatus 1. Bob is rank 2 and has no reward fields.
        string rank = "GC_RequestShenYuRechargeRank_Ret {\"RankKind\":108,\"Data\":{\"RankUnit\":[{\"UserGuid\":" + TestGame.PlayerGuid
            + ",\"AwardId\":4,\"RewardStatus\":1,\"ServerName\":\"S1\",\"UserName\":\"Alice\",\"RankValue\":1500,\"Rank\":1},"
            + "{\"UserGuid\":7,\"ServerName\":\"S2\",\"UserName\":\"Bob\",\"RankValue\":900,\"Rank\":2}]}}";
        TestGame.Send(rank);
        Assert.Equal("Rank 1", Labels(ui)[0].text);
        Assert.Equal("1500", Labels(ui)[1].text);
        // The first row of the ranking grid, whose object 2 is the claim button shown while
        // RewardStatus is 1.
        var item = ui.GetAttrList().m_lstGameObj[1].transform.GetChild(0).GetComponent<AttributeList>().m_lstGameObj;
        Assert.True(item[2].activeSelf);
        TestGame.Click(item[2].GetComponent<UIButton>());
        Assert.Equal("{\"AwardId\":4}", TestGame.Next("CG_ShenYuRechargeRankAward_Ask"));
        // After State 2 comes back, the claim button must hide and object 4 must show in the same
        // row.
        TestGame.Send("GC_ShenYuRechargeRankAward_Ret {\"AwardId\":4,\"State\":2}");
        Assert.False(item[2].activeSelf);
        Assert.True(item[4].activeSelf);

        // Button 2 asks for the ranking again, and the answer fills window 868.
        TestGame.Click(Buttons(ui)[2]);
        Assert.Equal("{\"RankKind\":108}", TestGame.Next("CG_RequestShenYuRechargeRank_Ask"));
        TestGame.Send(rank);
        var grid = UIManager.GetUIByUIInfo(868).GetComponent<AttributeList>().m_lstGameObj[1].transform;
        // Window 868 shows the player's own value as "1500" and masks Bob's 900 as "***". The
        // third slot has no entry and shows "Vacant".
        string[] values = { "1500", "***", "Vacant" };
        for (int i = 0; i < 3; i++)
            Assert.Equal(values[i], grid.GetChild(i).GetComponent<AttributeList>().m_lstLabel[1].text);
        UIManager.CloseUI(868);
        UIManager.CloseUI(867);
    }

    [Fact]
    public void XingYuMapPlacesStarsAndStarInfoSendsItsAsks()
    {
        TestGame.EnterGame();
        // Only star 1 is synced: CurScore 800, the player's own share, reward status 1, and
        // MenPiaoNum 5.
        TestGame.Send("GC_SyncXingYuData {\"StarData\":[{\"StarID\":1,\"CurScore\":800,\"Power\":5000,\"StarCraftFightIndex\":1,\"ShareData\":[{\"Guid\":"
            + TestGame.PlayerGuid + ",\"RoleName\":\"Alice\",\"ShareScore\":800,\"Occupation\":1,\"Sex\":1}]}],\"UserReward\":{\"StarStatus\":[{\"StarID\":1,\"StarIDRewardStatus\":1}]},\"MenPiaoNum\":5}");
        TestGame.Show<XingYuSceneSelect>(3124);
        try
        {
            // The map builds 3 star nodes even though data came for star 1 only, and it places
            // node 3 at x = 300.
            Assert.Equal(3, map().StarParent.childCount);
            Assert.Equal(new Vector3(300, 0, 0), map().StarParent.Find("3").localPosition);
            TestGame.Drain();
            TestGame.Click(map().StarParent.Find("1").GetComponent<AttributeList>().m_lstUIButton[0]);
            // The info window fills in after the click, so the test waits for the score label to
            // read "800/1000".
            Assert.True(TestGame.RunUntil(() => Labels(info())[1].text == "800/1000"));
            Assert.Equal("Alice", Labels(info())[0].text);
            var go = info().GetAttrList().m_lstGameObj;
            TestGame.Click(go[5].GetComponent<UIButton>());
            Assert.Equal("{\"StarID\":1}", TestGame.Next("CG_XingYuJiJie_Ask"));
            TestGame.Click(go[4].GetComponent<UIButton>());
            Assert.Equal("{\"StarID\":1}", TestGame.Next("CG_XingYuEnterCopy_Ask"));
            TestGame.Click(go[2].GetComponent<UIButton>());
            Assert.Equal("{\"RewardType\":1,\"Id\":1}", TestGame.Next("CG_XingYuReward_Ask"));
            // Button 11 asks for confirmation first. The mop-up ask is only sent after button 0 of
            // the message box is clicked.
            TestGame.Click(go[11].GetComponent<UIButton>());
            TestGame.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MessageBox) != null);
            TestGame.Click(UIManager.GetUIByUIInfo(UIInfo.MessageBox).GetComponent<AttributeList>().m_lstUIButton[0]);
            Assert.Equal("{\"CopySceneId\":1,\"Type\":1}", TestGame.Next("CG_MopUpCopyScene_Ask"));
            UIManager.CloseUI(UIInfo.XingYuTuStarInfoPanel); // the selection comes back, with a map of its own

            // Occupying star 2 with RewardStatus 1 must turn on object 0 of that star's node in
            // the map that is showing now.
            TestGame.Send("GC_XingYuOccupyStar {\"Star\":{\"StarID\":2,\"RewardStatus\":1}}");
            Assert.True(map().StarParent.Find("2").GetComponent<AttributeList>().m_lstGameObj[0].activeSelf);
        }
        finally
        {
            UIManager.CloseUI(3124);
        }
    }

    // the star map of the XingYu copy selection (3124)
    static XingYuTuPanel map() => ComponentFactory.Inst.GetComponent<XingYuTuPanel>(UIManager.GetUIByUIInfo(3124).transform.Find("XingYuTuPanel").gameObject);
    /// <summary>
    /// Looks the info window up on each call, so it follows whichever instance is open.
    /// </summary>
    static XingYuTuStarInfoPanel info() => ComponentFactory.Inst.GetComponent<XingYuTuStarInfoPanel>(UIManager.GetUIByUIInfo(UIInfo.XingYuTuStarInfoPanel));

    [Fact]
    public void MaiDianStarSoulOpensByRuleDeploysAndRestsAndShowsComponent()
    {
        Config();
        // Level 30 is set before the suits are synced, because the kept suits are checked right
        // after the sync.
        GameManager.gameManager.PlayerDataPool.AttrData.Level = 30;
        string suits = "\"SuitList\":[{\"Id\":1,\"Level\":1,\"Parts\":[{\"Id\":1001,\"Level\":1},{\"Id\":2001}]},{\"Id\":2,\"Level\":1},{\"Id\":3,\"Level\":1}]";
        TestGame.Send("GC_SyncMaiDianStarSoul {" + suits + "}");
        var pool = GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData;
        // With the server just opened, only suit 1 of the three sent is kept. After the open time
        // is moved 6 days back and the same suits are sent again, suits 1 and 3 are kept. Suit 2
        // is dropped both times.
        Assert.Equal(new[] { 1 }, pool.SuitList.Select(x => x.Id));
        Config(ago: 6 * Day);
        TestGame.Send("GC_SyncMaiDianStarSoul {" + suits + "}");
        Assert.Equal(new[] { 1, 3 }, pool.SuitList.Select(x => x.Id));

        // the star-soul window (3125): a button per suit, the first selected, without red point while the bag has no stone
        Transform grid = TestGame.Show<MaiDianStarSoulUILogic>(3125).GetAttrList().m_lstGameObj[0].transform;
        AttributeList first = grid.Find("1").GetComponent<AttributeList>();
        Assert.Equal("Azure Dragon", first.m_lstLabel[0].text);
        Assert.True(first.m_lstGameObj[0].activeSelf);
        Assert.False(first.m_lstGameObj[1].activeSelf);
        Assert.False(grid.Find("3").GetComponent<AttributeList>().m_lstGameObj[0].activeSelf);
        UIManager.CloseUI(3125);

        var tip = TestGame.Show<MaiDianStarSoulChuZhanTip>(UIInfo.MaiDianStarSoulChuZhanTip);
        // The tip fills its list only when this event fires, here with suit 1 and 0.
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_MaiDianStarSoulChuZhanInit, 1, 0);
        var btn = tip.GetAttrList().m_lstGameObj[0].transform.Find("1").GetComponent<AttributeList>().m_lstUIButton;
        TestGame.Drain();
        TestGame.Click(btn[1]);
        // Button 1 sends Action 3 for suit 1. The reply lists suit 1 as active, and that must hide
        // button 1.
        Assert.Equal("{\"MaiDian\":2,\"Action\":3,\"SuitId\":1,\"Param\":0}", TestGame.Next("CG_MaiDianSuit_Ask"));
        TestGame.Send("GC_MaiDianSuit_Ret {\"Action\":3,\"SuitId\":1,\"ActiveList\":[1]," + suits + "}");
        Assert.False(btn[1].gameObject.activeSelf);
        TestGame.Click(btn[2]);
        Assert.Equal("{\"MaiDian\":2,\"Action\":4,\"SuitId\":1,\"Param\":0}", TestGame.Next("CG_MaiDianSuit_Ask"));
        // One frame with mouse button 0 pressed must close the tip. Input.Clear drops the press,
        // so later frames see no input.
        Input.SetMouseButton(0, true, false);
        FrameLoop.RunFrame();
        Input.Clear();
        Assert.Null(UIManager.GetUIByUIInfo(UIInfo.MaiDianStarSoulChuZhanTip));

        var comp = TestGame.Show<MaiDianStarSoulComponentTip>(UIInfo.MaiDianStarSoulComponentTip);
        // Shows part 1001 of the first kept suit, which is suit 1, whose parts include 1001.
        CEventManager.Instance.FireEvent<int, SMDMaiDianSuit>(EEventType.Event_MaiDianStarSoulShowPartUnlockInfo, 1001, pool.SuitList[0]);
        var l = Labels(comp);
        Assert.Equal(new[] { "Pulse Stone: Dragon", "Unlocked: 1", "Critical" }, new[] { l[0].text, l[1].text, l[2].text });
        // The name line carries an NGUI colour tag before the text.
        Assert.Equal("[5FFFB9]Pulse Stone: Dragon", comp.GetAttrList().m_lstGameObj[0].transform.GetChild(0).GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.MaiDianStarSoulComponentTip);
    }

    [Fact]
    public void KaiFuTabsFollowTheServerDayAndUnknownRanksAreIgnored()
    {
        Config(ago: 4 * Day);
        var data = GameManager.gameManager.PlayerDataPool.KaiFuActivityData;
        Assert.Equal(new[] { 6, 6, 1 }, new[] { 1, 2, 3 }.Select(data.GetPaiHangTabStage));
        var ui = TestGame.Show<KaiFuActivityUI>(313);
        Assert.True(TestGame.RunUntil(() => Labels(ui)[0].text == "Ended"));
        // The list holds only guid 7, so the player stays "not ranked".
        TestGame.Send("GC_UpdateKaiFuPaiHangRank {\"RankId\":101,\"Rank\":{\"RankList\":[{\"Guid\":7,\"IntParam1\":70}]}}");
        Assert.Equal("My rank: not ranked", Labels(ui)[3].text);
        // RankId 999 is not a known ranking, so even an entry with the player's guid must leave
        // the label unchanged.
        TestGame.Send("GC_UpdateKaiFuPaiHangRank {\"RankId\":999,\"Rank\":{\"RankList\":[{\"Guid\":" + TestGame.PlayerGuid + "}]}}");
        Assert.Equal("My rank: not ranked", Labels(ui)[3].text);
        UIManager.CloseUI(313);
        Config();
        Assert.Equal(new[] { 1, 0, 0 }, new[] { 1, 2, 3 }.Select(data.GetPaiHangTabStage));
    }

    [Fact]
    public void ShenYuConsumeRedPointNeedsTheActivityTimeAndEndedWindowCloses()
    {
        long now = ServerTimeHelper.CurServerTime;
        Config(",\"ShenYuConsumeStartTime\":" + (now - Day) + ",\"ShenYuConsumeEndTime\":" + (now + Day) + ",\"ShenYuConsumeGrop\":1");
        var data = GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData;
        // 199 gives no red point and 200 does, so the threshold lies between them. Ending the
        // activity 1000 ms ago then clears the red point even at 200.
        TestGame.Send("GC_UpdateMissionData {\"Ids\":[2905],\"Values\":[199]}");
        Assert.False(data.CheckShenYuKuaFuConsumeRedPoint());
        TestGame.Send("GC_UpdateMissionData {\"Ids\":[2905],\"Values\":[200]}");
        Assert.True(data.CheckShenYuKuaFuConsumeRedPoint());
        Config(",\"ShenYuConsumeStartTime\":" + (now - Day) + ",\"ShenYuConsumeEndTime\":" + (now - 1000) + ",\"ShenYuConsumeGrop\":1");
        Assert.False(data.CheckShenYuKuaFuConsumeRedPoint());
        bool shown = false;
        // The show callback reports success, but window 867 must still close because the activity
        // has ended. The wait needs both to hold.
        UIManager.ShowUI(867, (ok, p) => shown = ok);
        Assert.True(TestGame.RunUntil(() => shown && UIManager.GetUIByUIInfo(867) == null));
    }

    [Fact]
    public void XingYuSweepNeedsTicketsAndFightsCloseOutsideTheirTime()
    {
        TestGame.EnterGame();
        // The message text is left without its closing brace so that fight time fields can be
        // appended later. MenPiaoNum 1 is too few for the sweep.
        string star = "GC_SyncXingYuData {\"StarData\":[{\"StarID\":1}],\"UserReward\":{\"StarStatus\":[{\"StarID\":1}]},\"MenPiaoNum\":1";
        TestGame.Send(star + "}");
        var ui = TestGame.Show<XingYuTuStarInfoPanel>(UIInfo.XingYuTuStarInfoPanel);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetXingYuTuStarInfo, 1);
        var go = ui.GetAttrList().m_lstGameObj;
        TestGame.Click(go[11].GetComponent<UIButton>());
        Assert.Equal("Not enough tickets", GameManager.gameManager.MessagtTipManager.LastTip);
        Assert.True(go[4].GetComponent<UIButton>().enabled);
        long now = ServerTimeHelper.CurServerTime;
        // A fight window that ended 1000 ms ago must disable button 4, which stayed enabled while
        // no fight times were set.
        TestGame.Send(star + ",\"FightStartTime\":" + (now - Day) + ",\"FightEndTime\":" + (now - 1000) + "}");
        Assert.False(go[4].GetComponent<UIButton>().enabled);
        UIManager.CloseUI(UIInfo.XingYuTuStarInfoPanel);
    }
}
