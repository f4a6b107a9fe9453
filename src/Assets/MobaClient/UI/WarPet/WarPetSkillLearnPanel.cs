/*
 * Lists the war pet skills a chosen pet has not yet learned, sorted into low, middle and high
 * quality grids, and lets the player pick one and send a learn request. InitSkillItems filters the
 * skill table by slot kind and learned state, reuses or creates items in each grid, stacks the
 * grids by their row counts, and selects the first item. Selecting an item through
 * OnAddSkillIconClick fills the name, level 1 description and cost items, and stores the skill id.
 * LearnBtnClick sends that id with the pet guid and slot index that InitSkillItems stored.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using System;
using Games.Item;
using Games.GlobeDefine;

/// <summary>
/// 战宠技能学习界面
/// </summary>
public class WarPetSkillLearnPanel : ComponentBase
{
    private WarPetData WarPetData
    {
        get { return GameManager.gameManager.PlayerDataPool.WarPetData; }
    }

    // 界面的元素
    UIGrid m_LowGrid; // 低级典籍
    // 中级典籍
    UIGrid m_MiddleGrid;
    // 高级典籍
    UIGrid m_HighGrid;
    // 技能之书 Item Prefab
    GameObject m_SkillPrefab;
    UIScrollView m_ScrollView;
    UILabel m_SkillItemName;
    UILabel m_SkillDesc;
    GameObject m_SquareItem;
    GameObject m_CanNotBtn;

    GameObject m_LastSelectObj; // 上一个选择的Icon
    UIGrid m_ItemGrid;

    long CurSelectWarPetId; // 当前选择的宝宝
    int CurSelectSkillId;
    int CurSelectIndex;

    private int m_BitNum; // 物品数量的倍数
    /// <summary>
    /// The attribute list indexes follow the order set on the prefab; the square item's parent grid
    /// holds the cost item slots, and m_BitNum, read for show type 11000, is passed to every cost
    /// item.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_LowGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_MiddleGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_HighGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_SkillPrefab = attrList.m_lstGameObj[3];
        m_ScrollView = attrList.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_SquareItem = attrList.m_lstGameObj[5];
        m_CanNotBtn = attrList.m_lstGameObj[6];
        m_ItemGrid = m_SquareItem.transform.parent.GetComponent<UIGrid>();
        m_SkillItemName = attrList.m_lstLabel[0];
        m_SkillDesc = attrList.m_lstLabel[1];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(LearnBtnClick));
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11000);
    }

    /// <summary>
    /// 更新界面的数据
    /// </summary>
    /// <param name="CurWarPetId"></param>
    /// <param name="Index"></param>
    public void InitSkillItems(long CurWarPetId, int Index)
    {
        // 隐藏ScrollView下面的所有的元素
        HideAllSkillItems();

        CurSelectWarPetId = CurWarPetId;
        CurSelectIndex = Index;
        List<Tab_WarPetSkill> warPetSkillList = DataInstance<Tab_WarPetSkill>.Instance.ListData;
        List<Tab_WarPetSkill> SkillBooklist = new List<Tab_WarPetSkill>();
        for (int i = 0; i < warPetSkillList.Count; i++)
        {
            // A negative level means the pet does not have this skill yet, so only unlearned
            // skills are listed.
            if (WarPetData.GetWarPetSkillLevelBySkillId(CurSelectWarPetId, warPetSkillList[i].ID) < 0)
            {
                int dataId = (int)warPetSkillList[i].Type;
                // Type 1 skills are offered only for slot index 0 and type 2 skills only for any
                // other slot; other types are never listed.
                switch (dataId)
                {
                    case 1:
                        if (Index == 0)
                        {
                            SkillBooklist.Add(warPetSkillList[i]);
                        }
                        break;
                    case 2:
                        if (Index != 0)
                        {
                            SkillBooklist.Add(warPetSkillList[i]);
                        }
                        break;
                }
            }
        }

        int IndexLow = 0; // 低级典籍
        int IndexMiddle = 0; // 中级典籍
        int IndexHigh = 0; // 高级典籍
        for (int i = 0; i < SkillBooklist.Count; i++)
        {
            GameObject go = null;
            // Quality 1, 2 and 3 map to the low, middle and high grids; each grid reuses its
            // existing children in order and instantiates the prefab only once they run out. Any
            // other quality leaves go null and the skill is skipped.
            switch (SkillBooklist[i].Quality)
            {
                case 1:
                    if (IndexLow < m_LowGrid.transform.childCount)
                    {
                        go = m_LowGrid.GetChild(IndexLow).gameObject;
                    }
                    else
                    {
                        go = GameObject.Instantiate(m_SkillPrefab, m_LowGrid.transform);
                    }
                    IndexLow++;
                    break;
                case 2:
                    if (IndexMiddle < m_MiddleGrid.transform.childCount)
                    {
                        go = m_MiddleGrid.GetChild(IndexMiddle).gameObject;
                    }
                    else
                    {
                        go = GameObject.Instantiate(m_SkillPrefab, m_MiddleGrid.transform);
                    }
                    IndexMiddle++;
                    break;
                case 3:
                    if (IndexHigh < m_HighGrid.transform.childCount)
                    {
                        go = m_HighGrid.GetChild(IndexHigh).gameObject;
                    }
                    else
                    {
                        go = GameObject.Instantiate(m_SkillPrefab, m_HighGrid.transform);
                    }
                    IndexHigh++;
                    break;
            }
            if (go != null)
            {
                // The item's name holds the skill id, which OnAddSkillIconClick parses back out on
                // click.
                go.name = SkillBooklist[i].ID.ToString();
                go.SetActive(true);
                SetSkillItem(go, SkillBooklist[i]);
            }
        }

        // 重新定位Grid
        m_LowGrid.Reposition();
        float nNum = IndexLow;
        m_MiddleGrid.Reposition();
        float nNum1 = IndexMiddle;
        m_HighGrid.Reposition();

        // 调整每个Grid的位置

        m_MiddleGrid.transform.parent.localPosition = new Vector3(-140.0f, m_LowGrid.transform.parent.localPosition.y - (int)Math.Ceiling(nNum / 4f) * 80.0f - 70.0f, 0);
        m_HighGrid.transform.parent.localPosition = new Vector3(-140.0f, m_MiddleGrid.transform.parent.localPosition.y - (int)Math.Ceiling(nNum1 / 4f) * 80.0f - 70.0f, 0);
        // 默认显示第一个
        if (IndexLow + IndexMiddle + IndexHigh > 0) OnAddSkillIconClick((IndexLow > 0 ? m_LowGrid : IndexMiddle > 0 ? m_MiddleGrid : m_HighGrid).transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// 设置每个技能典籍的属性
    /// </summary>
    /// <param name="item"></param>
    /// <param name="warPetSkill"></param>
    private void SetSkillItem(GameObject item, Tab_WarPetSkill warPetSkill)
    {
        // Items are reused across calls, so the drag component is added only once, while its
        // scroll view and the click handler are reset each time; clearing onClick keeps handlers
        // from piling up on reused items.
        if (null == item.GetComponent<UIDragScrollView>())
        {
            item.AddComponent<UIDragScrollView>();
        }
        item.GetComponent<UIDragScrollView>().scrollView = m_ScrollView;

        UIButton btn = item.GetComponent<UIButton>();
        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(OnAddSkillIconClick, item));

        GameObject mask = item.transform.Find("Mask").gameObject;
        mask.SetActive(false);
        // 设置头像
        UIManager.SetSkillIcon(item.transform.Find("Icon").GetComponent<UISprite>(), warPetSkill.Icon, 0);


        int skillLevel = WarPetData.GetWarPetSkillLevelBySkillId(CurSelectWarPetId, warPetSkill.ID);
        bool haveBook = WarPetData.HaveSkillBook(warPetSkill.ID);
        // The mask greys out a skill the pet already has or for which the player holds no skill
        // book.
        if (skillLevel != -1 || !haveBook)
        {
            mask.SetActive(true);
        }


    }
    /// <summary>
    /// 按下技能典籍，更新Skill Detail
    /// </summary>
    /// <param name="go"></param>
    public void OnAddSkillIconClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1f);
        int ID = -1;
        // A name that does not parse as an integer leaves the selection and details unchanged,
        // though the click sound has already played.
        if (int.TryParse(go.name, out ID))
        {
            Tab_WarPetSkill tabData = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(ID);
            // Only the previous item's Select marker is turned off, so a single marker stays lit.
            if (m_LastSelectObj != null)
            {
                m_LastSelectObj.transform.Find("Select")
                    .gameObject.SetActive(false);
            }
            go.transform.Find("Select").gameObject.SetActive(true);
            CurSelectSkillId = ID;
            // 描述的配表
            Tab_WarPetSkillLevelUp dataLevelUp = null;
            //技能的描述

            UIManager.SetLabel(m_SkillItemName, tabData.Name + "  Lv.1");
            // Learning starts at level 1, so the description and cost come from row skill id times
            // 1000 plus 1, e.g. skill 12 reads row 12001.
            dataLevelUp = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(ID * 1000 + 1);

            int paramNum = 0;
            // Counts the parameters that are not -1; the switch then passes that many entries from
            // the start of the list to the description format, and any count other than 1 to 3
            // leaves the description empty.
            for (int i = 0; i < dataLevelUp.DescParamList.Count; i++)
            {
                if (dataLevelUp.DescParamList[i] != -1)
                {
                    ++paramNum;
                }
            }
            string descStr = "";
            switch (paramNum)
            {
                case 1:
                    descStr = StrDictionary.GetClientDictionaryString(tabData.SkillDesc, dataLevelUp.DescParamList[0]);
                    break;
                case 2:
                    descStr = StrDictionary.GetClientDictionaryString(tabData.SkillDesc, dataLevelUp.DescParamList[0], dataLevelUp.DescParamList[1]);
                    break;
                case 3:
                    descStr = StrDictionary.GetClientDictionaryString(tabData.SkillDesc, dataLevelUp.DescParamList[0], dataLevelUp.DescParamList[1], dataLevelUp.DescParamList[2]);
                    break;
            }
            UIManager.SetLabel(m_SkillDesc, descStr);

            UpdateCostItemCount(dataLevelUp);

            bool isEnoughLevelUpCost = WarPetData.IsEnoughLevelUpSkillCostItem(dataLevelUp);
            // The disabled button overlay shows whenever the player lacks the level 1 cost items.
            m_CanNotBtn.SetActive(!isEnoughLevelUpCost);

            m_LastSelectObj = go;
        }
    }

    /// <summary>
    /// 更新升级消耗的物品
    /// </summary>
    /// <param name="vLevelUp"></param>
    private void UpdateCostItemCount(Tab_WarPetSkillLevelUp vLevelUp)
    {
        // A missing level-up row or cost grid leaves the cost slots as they were.
        if (null == vLevelUp || null == m_ItemGrid)
        {
            return;
        }
        int activeNum = 0;
        // CostItemIdList and CostItemNumList are read in parallel by index; entries with a
        // negative id or a count of zero or less are skipped, and activeNum packs the shown
        // entries into the first slots.
        for (int i = 0; i < vLevelUp.CostItemIdList.Count; i++)
        {
            int itemId = vLevelUp.CostItemIdList[i];
            int costCount = vLevelUp.CostItemNumList[i];
            if (itemId >= 0 && costCount > 0)
            {
                GameObject go = UITool.GetOrCreateGo(activeNum, m_ItemGrid.transform, m_SquareItem);
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(go);
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                CItem item = new CItem();
                item.ItemId = itemId;
                item.ItemCount = itemCount;
                // The need count is flagged as short when the backpack holds fewer than the cost,
                // e.g. 3 held against 5 needed.
                itemCtrl.SetNeedCount(costCount, (itemCount< costCount));
                itemCtrl.ChangeItem(item, m_BitNum); // 设置成只读
                itemCtrl.SetBtnOnClickNoneBtn();
                activeNum += 1;
            }
        }
        // Hides every slot past the last one filled, so slots from an earlier row with more cost
        // items do not linger.
        UITool.SetChildActiveFalse(activeNum, m_ItemGrid.transform);
        m_ItemGrid.Reposition();
    }

    /// <summary>
    /// 隐藏所有技能典籍
    /// </summary>
    public void HideAllSkillItems()
    {
        for (int i = 0; i < m_HighGrid.transform.childCount; ++i)
        {
            m_HighGrid.GetChild(i).gameObject.SetActive(false);
        }

        for (int j = 0; j < m_MiddleGrid.transform.childCount; ++j)
        {
            m_MiddleGrid.GetChild(j).gameObject.SetActive(false);
        }

        for (int k = 0; k < m_LowGrid.transform.childCount; ++k)
        {
            m_LowGrid.GetChild(k).gameObject.SetActive(false);
        }
    }

    private void LearnBtnClick()
    {
        // Learning is refused with a tip while the selected pet is the one the main player is
        // showing.
        if (Singleton<ObjManager>.GetInstance().MainPlayer.ShowWarPetId == CurSelectWarPetId)
        {
            MessageTipManager.ShowTips(30008088);
            return;
        }
        CG_WarPetSkillLevelUp msg = new CG_WarPetSkillLevelUp();
        msg.Guid = CurSelectWarPetId;
        msg.SkillId = CurSelectSkillId;
        // The slot index given to InitSkillItems is sent as Component, and the panel closes right
        // after sending without waiting for a reply.
        msg.Component = CurSelectIndex;
        NetworkSystem.Instance.SendMessage(msg);
        gameObject.SetActive(false);
    }
}
