/*
 * Drives one war pet skill slot widget, which shows one of three states: a learned skill with its
 * icon and level, an empty slot that can take a skill, or a locked slot with its unlock level.
 * Init must run first, because it looks up the child objects that every other method toggles.
 * SetUnLock, SetCanUnLock and SetLock each switch the icon, add and lock objects to match their
 * state.
 */
using System.Text;
using Shark;
using UnityEngine;

public class WarPetSkillItem : ComponentBase
{
    public UISprite skillIcon;
    UILabel level;
    GameObject lockIcon;
    public GameObject addIcon;
    public bool isUnLock = false;
    public GameObject redPoint;

    /// <summary>
    /// Looks up the Icon, Level, LockIcon, AddIcon and RedPoint children by name, and renames the
    /// icon and add objects to the slot index so the slot can be told from the object name.
    /// </summary>
    public void Init(int index)
    {
        skillIcon = gameObject.transform.Find("Icon").gameObject.GetComponent<UISprite>();
        skillIcon.gameObject.name = index.ToString();
        level = gameObject.transform.Find("Level").gameObject.GetComponent<UILabel>();
        lockIcon = gameObject.transform.Find("LockIcon").gameObject;
        addIcon = gameObject.transform.Find("AddIcon").gameObject;
        addIcon.gameObject.name = index.ToString();
        redPoint = gameObject.transform.Find("RedPoint").gameObject;
    }

    public void SetUnLock(SMDWarPetSkillData data, long guid)
    {
        isUnLock = true;
        skillIcon.gameObject.SetActive(true);
        addIcon.gameObject.SetActive(false);
        lockIcon.gameObject.SetActive(false);
        Tab_WarPetSkill skillTable = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(data.SkillTabId);
        UIManager.SetSkillIcon(skillIcon.GetComponent<UISprite>(), skillTable.Icon, 0);
        // Only the pet the main player is currently showing gets the talent bonus added to its
        // displayed level and a red point refresh; other pets show the base level alone and leave
        // the red point as it was.
        if (Singleton<ObjManager>.GetInstance().MainPlayer.ShowWarPetId == guid)
        {
            StringBuilder sb0 = MyStrBuilder.Get();
            sb0.Append("[DCE3EC]Lv.");
            sb0.Append(data.Level + data.TalentAddLevel);
            string str0 = sb0.ToString();
            MyStrBuilder.Recycle(sb0);
            UIManager.SetLabel(level, str0);
            //红点
            if (data.Level < skillTable.MaxLevel)
            {
                // The next level's row is keyed as skill id times 1000 plus the next level, e.g.
                // skill 12 at level 3 reads row 12004.
                int levelUpId = data.SkillTabId * 1000 + data.Level + 1;
                Tab_WarPetSkillLevelUp tabData =
                    DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(levelUpId);
                bool b = GameManager.gameManager.PlayerDataPool.WarPetData.IsEnoughLevelUpSkillCostItem(tabData);
                // The red point is lit only when the player holds enough cost items for that next
                // level.
                redPoint.SetActive(b);
            }
        }
        else
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[DCE3EC]Lv.");
            sb.Append(data.Level);
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(level, str);
        }
    }


    public void SetRedPointOfLearSkillToShowWarPetId(bool b)
    {
        redPoint.SetActive(b);
    }

    public void SetCanUnLock()
    {
        skillIcon.gameObject.SetActive(false);
        addIcon.gameObject.SetActive(true);
        lockIcon.gameObject.SetActive(false);
        UIManager.SetLabel(level, StrDictionary.GetClientDictionaryString(30008023));
    }

    /// <summary>
    /// 设置未解锁
    /// </summary>
    /// <param name="warPetSkillLimit"></param>
    public void SetLock(Tab_WarPetSkillLimit warPetSkillLimit)
    {
        skillIcon.gameObject.SetActive(false);
        addIcon.gameObject.SetActive(false);
        lockIcon.gameObject.SetActive(true);
        UIManager.SetLabel(level, StrDictionary.GetClientDictionaryString(30008024, warPetSkillLimit.LimitLevel));
    }
}
