/*
 * Checks the main HUD, its bottom-right function menu, the account tab of the settings window and
 * role selection. Tests show panels through TestGame, click buttons picked by index from a logic's
 * AttributeList and fire CEventManager events. Outbound requests are read with TestGame.Next,
 * after TestGame.Drain where a test needs only its own requests. Panels a test opens are closed in
 * finally, and tests that leave the game reconnect or go back to login there.
 */
using System.Linq;
using Shark;
using UnityEngine;
using Xunit;

public class HudAndRoleTests
{
    [Fact]
    public void MainHudAsksTheServerAndSlidesForPopups()
    {
        TestGame.EnterGame();
        TestGame.Drain();
        // Showing the HUD sends the three Action 0 asks checked below and places the skill bar
        // logic under bottom-right anchor 190.
        NewMianUIControlLogic hud = TestGame.Show<NewMianUIControlLogic>(28);
        try
        {
            Assert.NotNull(ComponentFactory.Inst.GetComponent<SkillBarLogic>(hud.GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190)));
            Assert.Equal("{\"Action\":0}", TestGame.Next("CG_JuBaoPen_Ask"));
            Assert.Equal("{\"Action\":0}", TestGame.Next("CG_BlackCard_Ask"));
            Assert.Equal("{\"Action\":0}", TestGame.Next("CG_VipHaoli_Ask"));
            // The popup slide follows events: Move sets m_bIsClose and Reset clears it.
            CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUI);
            Assert.True(hud.m_bIsClose);
            CEventManager.Instance.FireEvent(EEventType.Event_ResetSpecialForMainUI);
            Assert.False(hud.m_bIsClose);
        }
        finally
        {
            UIManager.CloseUI(28);
        }
    }

    [Fact]
    public void BottomRightMenuOpensTheUnlockedFunctionsInSortOrder()
    {
        TestGame.EnterGame();
        TestGame.Send("GC_SyncFunctionOpen {\"FunctionOpen\":\"AAw=\"}"); // functions 10 and 11
        NewMianUIControlLogic hud = TestGame.Show<NewMianUIControlLogic>(28);
        try
        {
            BottomRightMenuLogic menu = ComponentFactory.Inst.GetComponent<BottomRightMenuLogic>(hud.GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190));
            AttributeList attr = menu.GetAttrList();
            TweenPosition skillBar = attr.m_lstGameObj[0].GetComponent<TweenPosition>();
            // Set before the click so that opening the menu also sends CG_RequestAchievementList.
            GameManager.gameManager.PlayerDataPool.HonorData.IsFirstTimeRequest = true;
            TestGame.Drain();
            CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            // Opening the menu plays the skill bar's tween backward; the same event closes the
            // menu and plays it forward again.
            Assert.True(menu.IsOpen && !skillBar.isForward);
            Assert.NotNull(TestGame.Next("CG_RequestAchievementList"));
            Transform grid = attr.m_lstGameObj[3].transform;
            // Ids of the active grid items in child order; inactive items are left out.
            int[] ids = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).gameObject).Where(g => g.activeSelf)
                .Select(g => ComponentFactory.Inst.GetComponent<FunctionMenuItem>(g).Data.Id).ToArray();
            Assert.Equal(new[] { 2, 3, 1, 5 }, ids);
            CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            Assert.True(!menu.IsOpen && skillBar.isForward);
        }
        finally
        {
            UIManager.CloseUI(28);
        }
    }

    /// <summary>
    /// Syncs a main player, shows settings window 3100 and returns the logic on its AccountSet
    /// child.
    /// </summary>
    private static AccountSetLogic AccountTab()
    {
        TestGame.EnterGame();
        TestGame.Send("GC_SyncMainPlayer {\"Guid\":1001,\"RoleName\":\"Alice\",\"Level\":50,\"MenPai\":10,\"Sex\":2,\"CombatValue\":12345,\"VipLvl\":3,\"ServerId\":1}");
        GameSetUpLogic window = TestGame.Show<GameSetUpLogic>(3100);
        return ComponentFactory.Inst.GetComponent<AccountSetLogic>(window.transform.Find("AccountSet").gameObject);
    }

    [Fact]
    public void AccountTabShowsThePlayerSendsFeedbackAndOpensTheNotice()
    {
        AccountSetLogic tab = AccountTab();
        AttributeList attr = tab.GetAttrList();
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        try
        {
            // Labels 1, 2 and 9 show the synced level, name and guid.
            Assert.Equal(new[] { "50", "Alice", "1001" }, new[] { 1, 2, 9 }.Select(i => attr.m_lstGameObj[i].GetComponent<UILabel>().text));
            Assert.Equal("touxiang_icon_10_02", attr.m_lstGameObj[0].GetComponent<UISprite>().spriteName);
            UIInput input = attr.m_lstGameObj[7].GetComponent<UIInput>();
            TestGame.Drain();
            // Three clicks of button 0: the empty text and the 51-character text are refused with
            // tips, and the 9-character text is sent as CG_Suggest. TakeLast(3) reads the tips in
            // order.
            foreach (string text in new[] { "", new string('x', 51), "More pets" })
            {
                input.value = text;
                TestGame.Click(attr.m_lstUIButton[0]);
            }
            Assert.Equal(new[] { "Please write your feedback first.", "Feedback is limited to 50 characters.", "Thank you for your feedback!" }, tips.ShownTips.TakeLast(3));
            Assert.Contains("\"Suggestion\":\"More pets\"", TestGame.Next("CG_Suggest"));

            // Button 5 opens the notice, which shows up as PlacardUI after some frames.
            TestGame.Click(attr.m_lstUIButton[5]);
            Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("PlacardUI")));
        }
        finally
        {
            UIManager.CloseUI(UIInfo.Notice);
            UIManager.CloseUI(3100);
        }
    }

    [Fact]
    public void SwitchingAccountGoesBackToLogin()
    {
        AccountSetLogic tab = AccountTab();
        try
        {
            // Button 8 switches account; within 100 frames the main player is gone and login is
            // shown.
            TestGame.Click(tab.GetAttrList().m_lstUIButton[8]);
            Assert.True(FrameLoop.RunUntil(() => Singleton<ObjManager>.Instance.MainPlayer == null && PlayerScene.IsShown("LoginUI"), 100));
        }
        finally
        {
            UIManager.CloseUI(3100);
            // Reconnects and enters the game again, so the session is back in game.
            TestGame.Reconnect();
            TestGame.EnterGame();
        }
    }

    private static AttributeList SelectRole(string roles)
    {
        TestGame.EnterGame(); // Alice was played last
        TestGame.Send("GC_CharList {\"CharList\":[" + roles + "]}");
        // Returns the attribute list of role selection panel 90, which the char list fills.
        return ComponentFactory.Inst.GetComponent<SelectRoleUILogic>(UIManager.GetUIByUIInfo(90)).GetAttrList();
    }

    [Fact]
    public void CharListFillsRoleSelectionAndEntersTheLastPlayedRoleIntoItsSceneUnderTheHud()
    {
        AttributeList attr = SelectRole("{\"CharGuid\":1001,\"CharName\":\"Alice\",\"CharLvl\":50,\"CharMenPai\":10,\"CharSex\":2,\"CharCombatPower\":12345},"
            + "{\"CharGuid\":900,\"CharName\":\"Zed\",\"CharLvl\":7,\"CharMenPai\":20,\"CharSex\":1}");
        try
        {
            // Slots 3, 4 and 5 show Zed, then Alice, then an empty name for the unused slot.
            Assert.Equal(new[] { "Zed", "Alice", "" }, new[] { 3, 4, 5 }.Select(i => attr.m_lstGameObj[i].transform.Find("NameLabel").GetComponent<UILabel>().text));
            Assert.Equal("[FBFFFFFF]50", attr.m_lstGameObj[4].transform.Find("Level").GetChild(0).GetComponent<UILabel>().text);
            Assert.Equal(12345, ComponentFactory.Inst.GetComponent<CombatShow>(attr.m_lstGameObj[10]).CombatValue);
            // Quality reads Medium on role selection and the saved preference once in the scene.
            Assert.Equal(EGameQualitySetting.Medium, GameManager.gameManager.GameSettingManager.GameQuality);
            TestGame.Drain();
            TestGame.Click(attr.m_lstUIButton[1]);
            // Button 1 enters Alice, sending her name, guid and level.
            Assert.Equal("{\"CharName\":\"Alice\",\"CharGuid\":1001,\"CharLvl\":50}", TestGame.Next("CG_SelectRole"));

            // The reply with SceneId 4 brings the client into scene 4 under the HUD, with loading,
            // login and role selection gone.
            TestGame.Send("GC_SyncMainPlayer {\"Guid\":1001,\"RoleName\":\"Alice\",\"Level\":50,\"MenPai\":10,\"Sex\":2,\"CombatValue\":1,\"VipLvl\":3,\"SceneId\":4}");
            Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("NewMainUI") && !PlayerScene.IsShown("UILoading")));
            Assert.Equal(4, GameManager.gameManager.RunningScene);
            Assert.Equal(4, GameManager.gameManager.PlayerDataPool.CurSceneClassId);
            Assert.False(PlayerScene.IsShown("LoginUI") || PlayerScene.IsShown("SelectRoleRoot"));
            Assert.Equal((EGameQualitySetting)PlayerPreferenceData.GameFrameQuality, GameManager.gameManager.GameSettingManager.GameQuality);
            Assert.True(UIManager.ShowUI(UIInfo.Notice));
            Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("PlacardUI")));
            Assert.Equal("Local", GameManager.gameManager.LoginInfo.AccData.m_strServerName);
        }
        finally
        {
            TestGame.BackToLogin();
        }
    }

    [Fact]
    public void BackFromTheRoleCreationOfAnAccountWithNoRoleGoesToLogin()
    {
        AttributeList attr = SelectRole("");
        try
        {
            // Login is closed and a frame run, so the later wait can only pass if the button
            // reopens it.
            UIManager.CloseUI(UIInfo.LoginUI);
            FrameLoop.RunFrame();
            TestGame.Click(attr.m_lstUIButton[(int)Attribute.CREADEROLE_BTN]);
            Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("LoginUI")));
        }
        finally
        {
            TestGame.Reconnect();
        }
    }

    [Fact]
    public void BannedRoleIsRefusedAndBackDisconnectsToLogin()
    {
        // A BanTime far ahead makes button 1 refuse the role with a tip.
        AttributeList attr = SelectRole("{\"CharGuid\":77,\"CharName\":\"Bad\",\"CharLvl\":9,\"BanTime\":9000000000000000}");
        try
        {
            TestGame.Click(attr.m_lstUIButton[1]);
            Assert.StartsWith("This role is banned for", GameManager.gameManager.MessagtTipManager.LastTip);
            // Login is closed first so the final wait proves button 0 reopened it; that button
            // also disconnects.
            UIManager.CloseUI(UIInfo.LoginUI);
            FrameLoop.RunFrame();
            Assert.False(PlayerScene.IsShown("LoginUI"));
            TestGame.Click(attr.m_lstUIButton[0]);
            Assert.False(NetworkSystem.Instance.IsConnected);
            Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("LoginUI")));
        }
        finally
        {
            TestGame.Reconnect();
        }
    }
}
