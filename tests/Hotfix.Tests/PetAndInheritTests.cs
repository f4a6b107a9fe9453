using Games.GlobeDefine;
using Shark;
using UnityEngine;
using Xunit;

public class PetAndInheritTests
{
    /// <summary>
    /// Replaces the whole bag with the given item objects in a 100-slot bag; an empty string sends
    /// an empty list, which takes all fodder away.
    /// </summary>
    static void Bag(string items) => TestGame.Send("GC_SyncBagItems {\"BagSize\":100,\"ItemList\":[" + items + "]}");

    // the tab that the open pet window (3101) created on that child
    static AttributeList Tab<T>(string child) where T : ComponentBase
    {
        Assert.True(TestGame.RunUntil(() => UIManager.GetUIByUIInfo(3101) != null));
        // Gets the T logic the component factory created on the named child and returns its
        // AttributeList. The indices used in the tests are positions in that list, not ids.
        return ComponentFactory.Inst.GetComponent<T>(UIManager.GetUIByUIInfo(3101).transform.Find(child).gameObject).GetAttrList();
    }

    [Fact]
    public void MountTrainingFeedsAdoptsAndUsesSoulStones()
    {
        TestGame.EnterGame();
        Bag("{\"ItemGuid\":1,\"ItemId\":25001,\"ItemCount\":5},{\"ItemGuid\":2,\"ItemId\":25003,\"ItemCount\":2}");
        TestGame.Send("GC_SyncPetData {\"PetData\":{\"Level\":1,\"Exp\":20,\"PetMount\":\"AgAAAA==\",\"SelMountId\":1,\"MountSkill\":[{\"Id\":5001,\"Level\":0}]}}");
        TestGame.Show<PetTabCtrlLogic>(3101);
        AttributeList ui = Tab<PetTrainUILogic>("PetTrainUI");
        try
        {
            Assert.Equal("Lv.1", ui.m_lstGameObj[17].GetComponent<UILabel>().text);
            Assert.Equal("[FBFFFF]20/[B8D7FF]100", ui.m_lstGameObj[22].GetComponent<UILabel>().text);
            TestGame.Drain();
            TestGame.Click(ui.m_lstUIButton[5]);
            Assert.NotNull(TestGame.Next("CG_PetAddExp_Ask"));
            TestGame.Send("GC_PetAddExp_Ret {\"Level\":2,\"Exp\":10,\"IsQuick\":false,\"MoneyCost\":0}");
            Assert.True(TestGame.RunUntil(() => ui.m_lstGameObj[17].GetComponent<UILabel>().text == "Lv.2"));

            GetNewModelUILogic.VoidDel onClose = null;
            System.Action<int, GetNewModelType, GetNewModelUILogic.VoidDel> shown = (id, type, close) => onClose = close;
            CEventManager.Instance.RegisterEvent(EEventType.Event_ShowGetNewModelUI, shown);
            TestGame.Send("GC_PetGetNewMount {\"MountId\":2,\"SkillList\":[5101]}");
            FrameLoop.RunFrames(2);
            // Unregistered straight after the two frames so the capturing lambda does not stay on
            // the shared event manager for later tests.
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowGetNewModelUI, shown);
            Assert.NotNull(UIManager.GetUIByUIInfo(UIInfo.PetGetNewPetUI));
            onClose();
            Assert.Equal("{\"Index\":2}", TestGame.Next("CG_PetSetSelMountIdx_Ask"));
            UIManager.CloseUI(UIInfo.PetGetNewPetUI);
            ui = Tab<PetTrainUILogic>("PetTrainUI"); // the pet window opens anew once the one over it closes

            TestGame.Send("GC_SyncPetSoulStoneData {\"SoulStone\":[{\"Id\":1,\"Level\":0}]}");
            // Button 1 switches to the soul stones. The first button of the AttributeList on
            // object 29 then asks to add to stone 1 alone, with IsAll false.
            TestGame.Click(ui.m_lstUIButton[1]);
            TestGame.Click(ui.m_lstGameObj[29].GetComponent<AttributeList>().m_lstUIButton[0]);
            Assert.Equal("{\"Id\":1,\"IsAll\":false}", TestGame.Next("CG_AddPetSoulStone_Ask"));

            Bag(""); // no fodder: the fodder's tips instead of a feed
            TestGame.Click(ui.m_lstUIButton[5]);
            Assert.Equal(25001, TipsManager.Instance.TipItem.ItemId);
            // The tips window is closed here so it does not remain over later tests.
            UIManager.CloseUI(UIInfo.CommonItemTips);
            // Next returns null only after its full three-second wait, so this assertion costs
            // that time.
            Assert.Null(TestGame.Next("CG_PetAddExp_Ask"));
        }
        finally
        {
            // Runs even when an assertion fails, so a failed test does not leave window 3101 open
            // for the next one.
            UIManager.CloseUI(3101);
        }
    }

    [Fact]
    public void ShengLingActivatesStrengthensAndStepsUp()
    {
        TestGame.EnterGame();
        // Three item stacks (25011, 25012 and 25013) supply the materials for unlocking,
        // strengthening and stepping up.
        Bag("{\"ItemGuid\":3,\"ItemId\":25011,\"ItemCount\":1},{\"ItemGuid\":4,\"ItemId\":25012,\"ItemCount\":5},{\"ItemGuid\":5,\"ItemId\":25013,\"ItemCount\":1}");
        TestGame.Send("GC_SyncShengLingData {\"ShengLing\":[]}");
        // the art's ShengLing list holds its items, which a blank list does not: it is asked for its first one
        UIPlaceholder.GetAttrList(Resources.Load<GameObject>("UI/PetUI").transform.Find("PetShengLingUI").gameObject).m_lstGameObj[0].transform.GetChild(0);
        TestGame.Show<PetTabCtrlLogic>(3101);
        AttributeList ui = Tab<PetShengLingUILogic>("PetShengLingUI");
        try
        {
            TestGame.Drain();
            TestGame.Click(ui.m_lstUIButton[4]);
            Assert.Equal("{\"Id\":1}", TestGame.Next("CG_ShengLingUnLock"));
            TestGame.Send("GC_ShengLingUnLock_Ret {\"Unit\":{\"Id\":1,\"Level\":1,\"Step\":0}}");
            Assert.Equal("2", ui.m_lstGameObj[16].GetComponent<UILabel>().text);
            TestGame.Click(ui.m_lstUIButton[5]);
            Assert.Equal("{\"Type\":1,\"Id\":1}", TestGame.Next("CG_ShengLingLevelUp_Ask"));
            // Button 2 switches to the step-up mode, so button 7 sends the same request with Type
            // 2 instead of Type 1.
            TestGame.Click(ui.m_lstUIButton[2]);
            TestGame.Click(ui.m_lstUIButton[7]);
            Assert.Equal("{\"Type\":2,\"Id\":1}", TestGame.Next("CG_ShengLingLevelUp_Ask"));

            Bag("");
            TestGame.Click(ui.m_lstUIButton[5]);
            Assert.Equal(StrDictionary.GetClientDictionaryString(11647), GameManager.gameManager.MessagtTipManager.LastTip);
            Assert.Null(TestGame.Next("CG_ShengLingLevelUp_Ask"));
        }
        finally
        {
            UIManager.CloseUI(3101);
        }
    }

    // Window TheInheritUI (3143) opened and its first chapter clicked: the chapter's missions.
    static Transform Missions()
    {
        Transform ui = TestGame.Show<TheInheritUI>(3143).transform;
        // A plain UICamera.Click with no frame after it, so the mission grid is read as the
        // chapter click leaves it.
        UICamera.Click(ui.Find("ChapterGrid").GetChild(0).gameObject);
        return ui.Find("MissionGrid");
    }

    [Fact]
    public void InheritMissionClaimsAndWindow228BuysAttempts()
    {
        TestGame.EnterGame();
        Bag("");
        TestGame.Send("GC_SyncAchievementData {\"Achievement\":[{\"Id\":350101,\"Progress\":10,\"Status\":1}]}");
        try
        {
            Transform missions = Missions();
            Assert.Equal(2, missions.childCount);
            Transform mission = missions.GetChild(0);
            Assert.Equal("[B8D7FF]（[5FFFB9]10[-][5FFFB9]/10[-]）", mission.Find("NormalState/Num").GetComponent<UILabel>().text);
            TestGame.Drain();
            UICamera.Click(mission.Find("NormalState/GetBtn").gameObject);
            Assert.Equal("{\"Id\":350101}", TestGame.Next("CG_RequestAchievementAward"));
            // Status 2 from the server hides GetBtn and shows HasGot on the same row, without
            // reopening the window.
            TestGame.Send("GC_UpdateAchievement {\"Unit\":{\"Id\":350101,\"Progress\":10,\"Status\":2}}");
            Assert.False(mission.Find("NormalState/GetBtn").gameObject.activeSelf);
            Assert.True(mission.Find("NormalState/HasGot").gameObject.activeSelf);
        }
        finally { UIManager.CloseUI(3143); }

        TestGame.Send("GC_SyncVipLevel {\"VipLevel\":2}");
        AttributeList ui = TestGame.Show<TipButCopySceneCountLogic>(228).GetAttrList();
        Tab_CopySceneLimit row = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(2501);
        // Window 228 fills only from this event with its Tab_CopySceneLimit row, not from being
        // shown, so each check fires it again.
        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, row);
        Assert.Equal("Purchases left: 1/1 times", ui.m_lstGameObj[5].GetComponent<UILabel>().text);
        Assert.Equal("Pay 10 to buy one more attempt at Trial Tower", ui.m_lstGameObj[0].GetComponent<UILabel>().text);
        TestGame.Click(ui.m_lstUIButton[0]);
        Assert.Equal("{\"CopySceneId\":2501}", TestGame.Next("CG_BuyCopySceneCout_Ask"));

        TestGame.Send("GC_UpdateMissionData {\"Ids\":[2501],\"Values\":[" + (TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive) * 100 + 1) + "]}");
        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, row);
        Assert.Equal("Purchases left: [FF5D6B]0[FBFFFF]/1 times", ui.m_lstGameObj[5].GetComponent<UILabel>().text);
        TestGame.Click(ui.m_lstUIButton[0]);
        // At the limit the buy button sends nothing, and Next waits its full timeout before
        // returning null.
        Assert.Null(TestGame.Next("CG_BuyCopySceneCout_Ask"));
        CEventManager.Instance.FireEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI); // the same window, now for the boss tiredness
        TestGame.Click(ui.m_lstUIButton[0]);
        Assert.Equal("{}", TestGame.Next("CG_ShenMoJiangYuBuyKillBossTire_Ask"));
        UIManager.CloseUI(228);
    }

    [Fact]
    public void UnfinishedMissionJumpsToItsPathAndNoVipCannotBuy()
    {
        TestGame.EnterGame();
        // Mission 350102 at status 0 and progress 0 is unfinished, so its row at index 1 shows no
        // GetBtn.
        TestGame.Send("GC_SyncAchievementData {\"Achievement\":[{\"Id\":350102,\"Progress\":0,\"Status\":0}]}");
        try
        {
            Transform mission = Missions().GetChild(1);
            Assert.False(mission.Find("NormalState/GetBtn").gameObject.activeSelf);
            // Clicking the row body rather than GetBtn jumps to the mission's path, which opens
            // window 48 within two frames.
            UICamera.Click(mission.Find("NormalState").gameObject);
            FrameLoop.RunFrames(2);
            Assert.NotNull(UIManager.GetUIByUIInfo(48));
        }
        finally { UIManager.CloseUI(48); UIManager.CloseUI(3143); }

        TestGame.Send("GC_SyncVipLevel {\"VipLevel\":0}");
        AttributeList ui = TestGame.Show<TipButCopySceneCountLogic>(228).GetAttrList();
        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(2501));
        Assert.Equal("Unlocks at VIP1", ui.m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.False(ui.m_lstGameObj[10].activeSelf);
        TestGame.Send("GC_SyncVipLevel {\"VipLevel\":2}"); // the same window, shown again for a VIP: it can buy
        // The window refreshes only from the event, so after the VIP change the row is fired
        // again.
        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(2501));
        Assert.True(ui.m_lstGameObj[10].activeSelf);
        UIManager.CloseUI(228);
    }
}
