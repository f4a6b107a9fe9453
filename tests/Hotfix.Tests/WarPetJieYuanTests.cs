/*
 * Tests the war-pet window (3104): skill learning, level-up and forgetting, equip strengthening
 * (602), JieYuan compounding (3121) with its level-up and decompose windows, and life skill and
 * XuLing updates. Pets sets up one pet by server sync and drains the received messages. Sub finds
 * the logic created on a named child of window 3104. LifeSkillsAndXuLingTab records events in
 * order and unregisters them in finally.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Xunit;

public class WarPetJieYuanTests
{
    static PlayerData Pool => GameManager.gameManager.PlayerDataPool;
    static string Tip => GameManager.gameManager.MessagtTipManager.LastTip;
    static void Bag(string items) => TestGame.Send("GC_SyncBagItems {\"BagSize\":100,\"ItemList\":[" + items + "]}");
    /// <summary>
    /// One bag item object as JSON with guid, item id and count.
    /// </summary>
    static string It(int guid, int id, int n) => "{\"ItemGuid\":" + guid + ",\"ItemId\":" + id + ",\"ItemCount\":" + n + "}";
    static void Money(int type, long v) => TestGame.Send("GC_UpdateMoney {\"MoneyType\":" + type + ",\"Value\":" + v + "}");
    static string Label(GameObject go) => go.GetComponent<UILabel>().text;

    // what the war-pet window (3104) created on that child
    static T Sub<T>(string child) where T : ComponentBase
        => ComponentFactory.Inst.GetComponent<T>(UIManager.GetUIByUIInfo(3104).transform.Find(child).gameObject);

    /// <summary>
    /// Syncs pet guid 5 at level 12 with skill 201 in component 1 and 300 equip exp. The optional
    /// equips text is appended inside the pet object. shown defaults to 9, which is not the pet's
    /// guid.
    /// </summary>
    static void Pets(string equips = "", int shown = 9)
    {
        TestGame.EnterGame();
        TestGame.Send("GC_SyncWarPetData {\"Data\":{\"WarPetData\":[{\"Guid\":5,\"TabId\":1,\"Level\":12,\"WarPetSkillData\":[{\"Component\":1,\"SkillTabId\":201,\"Level\":1}]"
            + equips + "}],\"warPetEquipExp\":300,\"WarPetArrayData\":{\"warPetArrayLevel\":1,\"warPetArrayList\":[0]}},\"ShowWarPetGuid\":" + shown + "}");
        TestGame.Drain();
    }

    [Fact]
    public void WarPetSkillsLearnAndLevelUp()
    {
        Pets(shown: 5); // the pet in the world: a red dot on a skill it can level up
        // Two skill books in the bag: one of 109300001 and two of 109300003.
        Bag(It(1, 109300001, 1) + "," + It(2, 109300003, 2));
        TestGame.Show<CombatPetUI>(3104);
        try
        {
            Assert.True(Sub<WarPetSkillItem>("SkillGrid/WarPetSkillItem1").redPoint.activeSelf);
            // Closed and set up again with the default shown guid, so the checks below run without
            // the pet in the world.
            UIManager.CloseUI(3104);
            Pets();
            TestGame.Show<CombatPetUI>(3104);
            Assert.Equal("Unlocks at pet level 20", Label(UIManager.GetUIByUIInfo(3104).transform.Find("SkillGrid/WarPetSkillItem2/Level").gameObject));
            Transform locked = Sub<WarPetSkillItem>("SkillGrid/WarPetSkillItem2").transform; // no add icon shown: its own nor slot 0's
            // Looks for any active child whose name starts with a digit; none must be found on
            // locked slot 2.
            Assert.DoesNotContain(Enumerable.Range(0, locked.childCount).Select(locked.GetChild), c => c.gameObject.activeSelf && char.IsDigit(c.name[0]));

            AttributeList a = Sub<WarPetSkillLearnPanel>("WarPetSkillLearnPanel").GetAttrList();
            for (int i = 0; i < 2; i++) // the empty slot clicked twice: the books of the first listing are listed again
            {
                TestGame.Click(Sub<WarPetSkillItem>("SkillGrid/WarPetSkillItem").addIcon.transform);
                Transform book = a.m_lstGameObj[1].transform.GetChild(0);
                // The first book listed is named 102 and active on both clicks.
                Assert.True(book.name == "102" && book.gameObject.activeSelf);
                Assert.Equal("Fierce Bite  Lv.1", a.m_lstLabel[0].text);
            }
            Assert.False(a.m_lstGameObj[6].activeSelf);
            TestGame.Click(a.m_lstUIButton[0]);
            // Learning in the empty slot asks for skill 101 in component 0 for pet 5.
            Assert.Equal("{\"Guid\":5,\"SkillId\":101,\"Component\":0}", TestGame.Next("CG_WarPetSkillLevelUp"));
            TestGame.Send("GC_WarPetSkillLevelUp_Ret {\"Guid\":5,\"SkillData\":{\"Component\":0,\"SkillTabId\":101,\"Level\":1}}");
            // The learn reply is shown in slot 0's level label in the same frame Send runs.
            Assert.Equal("[DCE3EC]Lv.1", Label(UIManager.GetUIByUIInfo(3104).transform.Find("SkillGrid/WarPetSkillItem/Level").gameObject));

            TestGame.Click(Sub<WarPetSkillItem>("SkillGrid/WarPetSkillItem1").skillIcon);
            a = Sub<WarPetSkillLevelUpPanel>("WarPetSkillLevelUpPanel").GetAttrList();
            Assert.Equal("Iron Hide  Lv.1", Label(a.m_lstGameObj[1]));
            Assert.True(a.m_lstGameObj[11].activeSelf);
            // Levelling skill 201 sends component 1. The reply at level 2 updates the panel's
            // name, object 5 and the 2/3 label.
            TestGame.Click(a.m_lstUIButton[0]);
            Assert.Equal("{\"Guid\":5,\"SkillId\":201,\"Component\":1}", TestGame.Next("CG_WarPetSkillLevelUp"));
            TestGame.Send("GC_WarPetSkillLevelUp_Ret {\"Guid\":5,\"SkillData\":{\"Component\":1,\"SkillTabId\":201,\"Level\":2}}");
            Assert.Equal("Iron Hide  Lv.2", Label(a.m_lstGameObj[1]));
            Assert.True(a.m_lstGameObj[5].activeSelf);
            Assert.Equal("2/3", a.m_lstGameObj[4].GetComponent<AttributeList>().m_lstLabel[0].text);
        }
        finally
        {
            UIManager.CloseUI(3104);
        }
    }

    [Fact]
    public void SlotWithNoLowBookSelectsItsFirstBookNotTheLastListing()
    {
        TestGame.EnterGame();
        TestGame.Send("GC_SyncWarPetData {\"Data\":{\"WarPetData\":[{\"Guid\":5,\"TabId\":1,\"Level\":20,\"WarPetSkillData\":[{\"Component\":1,\"SkillTabId\":201,\"Level\":1}]}],"
            + "\"WarPetArrayData\":{\"warPetArrayLevel\":1,\"warPetArrayList\":[0]}},\"ShowWarPetGuid\":9}");
        TestGame.Show<CombatPetUI>(3104);
        try
        {
            AttributeList a = Sub<WarPetSkillLearnPanel>("WarPetSkillLearnPanel").GetAttrList();
            TestGame.Click(Sub<WarPetSkillItem>("SkillGrid/WarPetSkillItem").addIcon.transform);
            Assert.Equal("Fierce Bite  Lv.1", a.m_lstLabel[0].text);
            TestGame.Click(Sub<WarPetSkillItem>("SkillGrid/WarPetSkillItem2").addIcon.transform); // its only book is a high one
            Assert.Equal("Swift Wind  Lv.1", a.m_lstLabel[0].text);
            TestGame.Drain();
            TestGame.Click(a.m_lstUIButton[0]);
            // The selected high book teaches skill 202 into component 2.
            Assert.Equal("{\"Guid\":5,\"SkillId\":202,\"Component\":2}", TestGame.Next("CG_WarPetSkillLevelUp"));
        }
        finally
        {
            UIManager.CloseUI(3104);
        }
    }

    [Fact]
    public void ForgettingWithYuanBaoNeeds200()
    {
        Pets();
        Money(1, 100);
        Money(2, 0);
        TestGame.Show<CombatPetUI>(3104);
        try
        {
            TestGame.Click(Sub<WarPetSkillItem>("SkillGrid/WarPetSkillItem1").skillIcon);
            WarPetSkillLevelUpPanel up = Sub<WarPetSkillLevelUpPanel>("WarPetSkillLevelUpPanel");
            AttributeList a = up.GetAttrList();
            a.m_lstGameObj[10].SetActive(false); // the yuanbao box starts unticked
            TestGame.Click(a.m_lstUIButton[1]);
            TestGame.Click(a.m_lstUIButton[3]);
            // Buttons 1, 3 and 5 walk the forget path paying with yuanbao; the refusal leaves the
            // panel open.
            TestGame.Click(a.m_lstUIButton[5]);
            Assert.Equal("Not enough YuanBao.", Tip);
            Assert.True(up.gameObject.activeSelf);
            // At 300 yuanbao the same click sends the forget for skill 201 with IsBindYuanBao
            // true.
            Money(1, 300);
            TestGame.Click(a.m_lstUIButton[5]);
            Assert.Equal("{\"Guid\":5,\"SkillId\":201,\"IsBindYuanBao\":true}", TestGame.Next("CG_WarPetSkillForget"));
        }
        finally
        {
            UIManager.CloseUI(3104);
        }
    }

    [Fact]
    public void WarPetEquipStrengthenAndStarUp()
    {
        // Pet 5 wears equip 77 in component 1 at strengthen level 1 with 10 skilled exp.
        Pets(",\"EquipedList\":[{\"Guid\":77,\"TabId\":5001,\"Component\":1,\"StrengthenLevel\":1,\"SkilledExp\":10}]");
        Bag(It(1, 109300010, 1));
        var w = TestGame.Show<CombatPetEquipStrengthenPanelLogic>(602);
        AttributeList a = w.GetAttrList();
        // The pet's 300 equip exp against a cost of 200 is shown as 300/200; the skilled exp shows
        // as 10/40.
        Assert.Equal("[FFEAC5]300[FFEAC5]/200", a.m_lstLabel[3].text);
        Assert.Equal("10/40", a.m_lstLabel[2].text);
        TestGame.Click(a.m_lstUIButton[3]);
        Assert.Equal("{\"Type\":1,\"WarPetGuid\":5,\"EquipGuid\":77}", TestGame.Next("CG_StrengthenLevelUp"));
        // The level-up reply sets level 2 and leaves 100 equip exp, so the cost label reads 100 in
        // red against 400.
        TestGame.Send("GC_StrengthenLevelUp_Ret {\"Type\":1,\"IsLevelUp\":true,\"WarPetGuid\":5,\"WarPet\":{\"Guid\":5,\"TabId\":1,\"EquipedList\":[{\"Guid\":77,\"TabId\":5001,\"Component\":1,\"StrengthenLevel\":2}]},\"EquipExp\":100}");
        Assert.Equal("+2", a.m_lstLabel[24].text);
        Assert.Equal("[FF5D6B]100[FFEAC5]/400", a.m_lstLabel[3].text);
        TestGame.Click(a.m_lstUIButton[3]); // 100 < 400: nothing goes, the next message is the star-up

        TestGame.Click(a.m_lstUIButton[2]);
        Assert.Equal("[5fffb9ff]1[-][5fffb9ff]/1[-]", a.m_lstLabel[22].text);
        TestGame.Click(a.m_lstUIButton[5]);
        Assert.Equal("{\"Type\":2,\"WarPetGuid\":5,\"EquipGuid\":77}", TestGame.Next("CG_StrengthenLevelUp"));
        UIManager.CloseUI(602);
    }

    [Fact]
    public void JieYuanCompoundLevelRowAndDecompose()
    {
        TestGame.EnterGame();
        Money(0, 5000);
        Bag(It(3, 109300020, 1));
        // Two loose 7001 items with strengthen levels 3 and 0.
        TestGame.Send("GC_SyncJieYuanData {\"ItemList\":[{\"Guid\":11,\"Id\":7001},{\"Guid\":12,\"Id\":7001}],\"StrengthenLevel\":[3,0]}");
        TestGame.Drain();
        try
        {
            // the JieYuan window (3121) gives its compound panel the JieYuan compound types
            AttributeList a = TestGame.Show<JieYuanMainUI>(3121).transform.Find("JieYuanCompoundPanel").GetComponent<AttributeList>();
            Assert.Equal("Dusk Bead", a.m_lstLabel[0].text);
            // Two of the three 7001 needed, shown in red, so the compound click only gives the
            // shortage tip.
            Assert.Equal("[ff5d6b]2[-]/3", a.m_lstLabel[1].text);
            TestGame.Click(a.m_lstUIButton[0]);
            Assert.Equal("Not enough materials to compound.", Tip);

            // Four 7001 items, with guid 10 worn. The count reads 3/3, so the worn one is not
            // counted.
            TestGame.Send("GC_SyncJieYuanData {\"ItemList\":[{\"Guid\":10,\"Id\":7001,\"IsEquiped\":true},{\"Guid\":11,\"Id\":7001},{\"Guid\":12,\"Id\":7001},{\"Guid\":13,\"Id\":7001}],\"StrengthenLevel\":[3,0]}");
            Assert.Equal("[fbffff]3[-]/3", a.m_lstLabel[1].text);
            TestGame.Click(a.m_lstUIButton[0]);
            // The compound asks with the three unworn guids and leaves guid 10 out.
            Assert.Equal("{\"GuidList\":[11,12,13],\"TargetId\":90101}", TestGame.Next("CG_JieYuanCompound_Ask"));
            TestGame.Send("GC_JieYuanCompound_Ret {\"DelGuidList\":[11,12,13],\"AddItemList\":[{\"Guid\":20,\"Id\":7002}]}");
            // The reply removes 11 to 13 and adds one 7002. Only the worn 7001 remains, so the
            // count falls to 0/3.
            Assert.Equal("[ff5d6b]0[-]/3", a.m_lstLabel[1].text);
            Assert.Equal(1, Pool.JieYuanData.GetJieYuanItemCountById(7002));

            // the level-up window (3122) has a row per item worn, the decompose window (3123) the yield of the first of the bag
            AttributeList row = TestGame.Show<JieYuanLevelUpUI>(3122).GetAttrList().m_lstGameObj[0].transform.Find("10").GetComponent<AttributeList>();
            Assert.Equal("Dawn Bead", row.m_lstLabel[0].text);
            Assert.Equal("Max", row.m_lstLabel[1].text);
            AttributeList tip = TestGame.Show<JieYuanDecomposeUI>(3123).transform.Find("JieYuanFenJieTip").GetComponent<AttributeList>();
            Assert.Equal("30", Label(tip.m_lstGameObj[0]));
        }
        finally
        {
            UIManager.CloseUI(3121);
            UIManager.CloseUI(3122);
            UIManager.CloseUI(3123);
        }
    }

    [Fact]
    public void LifeSkillsAndXuLingTab()
    {
        TestGame.EnterGame();
        var got = new List<object>();
        Action<int, int> vit = (v, max) => got.Add(v + "/" + max);
        Action<GC_LifeSkillLearn_Ret> learned = m => got.Add(m.skillId);
        Action<GC_LifeSkillMake_Ret> made = m => got.Add(m.itemCount);
        Action<int> page = t => got.Add("page" + t);
        var ev = CEventManager.Instance;
        ev.RegisterEvent(EEventType.Event_UpdateMainPropertyVitality, vit);
        ev.RegisterEvent(EEventType.Event_UpdateLifeSkillPanelByLearn, learned);
        ev.RegisterEvent(EEventType.Event_UpdateLifeSkillPanelByMake, made);
        ev.RegisterEvent(EEventType.Event_LingGangAccPageRefresh, page);
        try
        {
            Money(32, 200);
            TestGame.Send("GC_SyncLifeSkillData {\"skillIds\":[0,0,0],\"vitality\":80}");
            TestGame.Send("GC_LifeSkillLearn_Ret {\"skillType\":1,\"skillId\":302}");
            // Only the type 1 learn reaches the list at index 1 and fires the learn event; the
            // type 3 learn leaves both unchanged.
            TestGame.Send("GC_LifeSkillLearn_Ret {\"skillType\":3,\"skillId\":303}");
            // Making items fires the make event with count 2, then the vitality event with 60 of
            // 200.
            TestGame.Send("GC_LifeSkillMake_Ret {\"skillId\":302,\"itemId\":20001,\"itemCount\":2,\"vitality\":60}");
            Assert.Equal(new List<int> { 0, 302, 0 }, Pool.LifeSkillData.m_skillIds);

            Bag(It(1, 109300030, 1));
            TestGame.Send("GC_SyncLingGangXuLing {\"LevelList\":[0,1,0]}");
            Transform tabs = TestGame.Show<LingGangMainUI>(3144).transform.Find("AccumlateGrid");
            Assert.Equal(3, tabs.childCount);
            AttributeList a = ComponentFactory.Inst.GetComponent<LGAccumlateItem>(tabs.GetChild(0).gameObject).GetAttrList();
            AttributeList b = ComponentFactory.Inst.GetComponent<LGAccumlateItem>(tabs.GetChild(1).gameObject).GetAttrList();
            Assert.Equal("Sky XuLing", a.m_lstLabel[0].text);
            Assert.Equal("Lv.0", a.m_lstLabel[1].text);
            Assert.False(a.m_lstSprite[1].enabled);
            // With four of 109300030 in the bag, resending the XuLing sync enables sprite 1 of the
            // first tab.
            Bag(It(1, 109300030, 4));
            TestGame.Send("GC_SyncLingGangXuLing {\"LevelList\":[0,1,0]}");
            Assert.True(a.m_lstSprite[1].enabled);
            Assert.True(a.m_lstGameObj[1].activeSelf);
            // Clicking the second tab's toggle moves the active marker from tab a to tab b and
            // fires the page refresh events.
            TestGame.Click(b.m_lstGameObj[0].GetComponent<UIToggle>());
            Assert.Equal(new List<object> { "80/200", 302, 2, "60/200", "page1", "page2" }, got);
            Assert.False(a.m_lstGameObj[1].activeSelf);
            Assert.True(b.m_lstGameObj[1].activeSelf);
        }
        finally
        {
            UIManager.CloseUI(3144);
            // Unregistered in finally so the capturing handlers do not stay on the shared event
            // manager after the test.
            ev.UnRegisterEvent(EEventType.Event_UpdateMainPropertyVitality, vit);
            ev.UnRegisterEvent(EEventType.Event_UpdateLifeSkillPanelByLearn, learned);
            ev.UnRegisterEvent(EEventType.Event_UpdateLifeSkillPanelByMake, made);
            ev.UnRegisterEvent(EEventType.Event_LingGangAccPageRefresh, page);
        }
    }
}
