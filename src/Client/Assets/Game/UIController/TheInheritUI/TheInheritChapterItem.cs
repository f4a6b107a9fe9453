/*
 * Drives two kinds of row in the inherit screen: chapter buttons that report the picked chapter to
 * a callback, and achievement mission rows that show progress, a reward and a claim action. Each
 * chapter button keeps its own config row and callback. All chapter buttons share one static
 * selection, so clicking one clears the highlight of whichever was picked before. A mission row is
 * built once from its prefab and then filled by Init, which loads the achievement config and
 * player progress and ends by calling UpdateState. UpdateState is also public so it can be called
 * again to refresh the claimed, claimable and effect visuals without rebuilding the row.
 */
using Shark;
using System;
using System.Text;
using Games.Item;
using UnityEngine;

public class TheInheritChapterItem
{
    private GameObject bg;
    private UILabel des;
    private GameObject lockObj;

    private Tab_TheInherit data;
    private Action<Tab_TheInherit> action;

    /// <summary>
    /// Shared by every chapter button, so at most one holds the highlight; it outlives any single
    /// screen because it is static.
    /// </summary>
    private static TheInheritChapterItem select = null;

    /// <summary>
    /// Looks up the children named Select, Des and Lock under the given object, so the prefab must
    /// contain them; the whole object becomes the click target.
    /// </summary>
    public TheInheritChapterItem(GameObject go)
    {
        bg = go.transform.Find("Select").gameObject;
        des = go.transform.Find("Des").GetComponent<UILabel>();
        lockObj = go.transform.Find("Lock").gameObject;

        UIEventListener.Get(go).onClick = OnClick;
    }

    /// <summary>
    /// Must run before the first click, because OnClick calls action without a null check. The
    /// label comes from dictionary entry 350012 plus index, so index 0 reads 350012 and index 2
    /// reads 350014.
    /// </summary>
    public void Init(int index, int curChapter, Tab_TheInherit data, Action<Tab_TheInherit> action)
    {
        this.data = data;
        this.action = action;

        des.text = StrDictionary.GetClientDictionaryString(350012 + index);

        // Locked when the chapter's Id is above curChapter; for example, Id 4 with curChapter 3
        // shows the lock.
        lockObj.SetActive(data.Id > curChapter);
    }

    public void OnClick(GameObject go)
    {
        // The null check on bg also skips the reset when the previous item's object has been
        // destroyed, since Unity reports destroyed objects as null.
        if (select != null && select.bg != null)
        {
            select.bg.SetActive(false);

            UIManager.SetLabelColor(select.des, "[FFE9C0FF]");
        }
        select = this;

        select.bg.SetActive(true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.SetLabelColor(select.des, "[2D303CFF]");
        // Runs even for a locked chapter; this method does not look at lockObj.
        action(data);
    }
}

public class TheInheritMissionItem
{
    private GameObject obj;

    private GameObject normalState;
    private GameObject lockState;

    private UILabel lockLable;

    private UILabel name;
    private UILabel des;
    private UILabel num;
    private UIItemCtrl reward;
    private GameObject hasGot;
    private GameObject getBtn;
    private GameObject extra;
    private GetPathItem gotoInfo;

    private GameObject effect1;
    private GameObject effect2;

    private Tab_AchievementBase achievementBase;
    private SMDAchievementUnitData achievementData;

    public int AchievementId { get { return achievementBase.ID; } }
    /// <summary>
    /// A player with no record for this achievement is treated as not yet achieved.
    /// </summary>
    private HonorData.eAchvState State { get { return achievementData == null ? HonorData.eAchvState.UN_ACHIEVED : (HonorData.eAchvState)achievementData.Status; } }

    /// <summary>
    /// Set once in the constructor and passed to every ChangeItem call for the reward icon.
    /// </summary>
    private int bitNum = -1;
    private readonly string effectName1 = "WSUIeffect/WS_UI_SWCC_02";
    private readonly string effectName2 = "WSUIeffect/WS_UI_SWCC_01";

    /// <summary>
    /// Stops UpdateState from creating the claim-button effect more than once per row.
    /// </summary>
    private bool effectMark;

    public TheInheritMissionItem(GameObject go)
    {
        obj = go;

        normalState = go.transform.Find("NormalState").gameObject;
        lockState = go.transform.Find("LockState").gameObject;

        lockLable = lockState.transform.Find("Label").GetComponent<UILabel>();

        name = normalState.transform.Find("Name").GetComponent<UILabel>();
        des = normalState.transform.Find("Des").GetComponent<UILabel>();
        num = normalState.transform.Find("Num").GetComponent<UILabel>();
        reward = ComponentFactory.Inst.CheckAndCreateComponent<UIItemCtrl>(normalState.transform.Find("SquareItemBig").gameObject);
        hasGot = normalState.transform.Find("HasGot").gameObject;
        getBtn = normalState.transform.Find("GetBtn").gameObject;
        extra = normalState.transform.Find("Extra").gameObject;

        effect1 = getBtn.transform.Find("Effect").gameObject;
        effect2 = hasGot.transform.Find("Effect").gameObject;

        // Clicking anywhere on the unlocked body goes through Goto; the separate claim button
        // calls GetReward directly.
        UIEventListener.Get(normalState).onClick = Goto;
        UIEventListener.Get(getBtn).onClick = GetReward;

        bitNum = Utils.GetBitNumOfItemShowTypeList(2103);
    }

    /// <summary>
    /// isMask only matters when isLock is true, choosing the level-limit message 350027 over the
    /// generic 350015. Unlocked rows need achievementID to exist in Tab_AchievementBase, since its
    /// fields are read with no null check.
    /// </summary>
    public void Init(int achievementID, bool isLock, bool isMask, int inheritLevelLimit)
    {
        if (isLock)
        {
            normalState.SetActive(false);
            lockState.SetActive(true);

            if (isMask)
            {
                lockLable.text = StrDictionary.GetClientDictionaryString(350027, inheritLevelLimit);
            }
            else
            {
                lockLable.text = StrDictionary.GetClientDictionaryString(350015);
            }
        }
        else
        {
            normalState.SetActive(true);
            lockState.SetActive(false);

            achievementBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(achievementID);
            achievementData = TheInheritUI.GetTheInheritAchievement(achievementID);

            this.name.text = achievementBase.Name;
            this.des.text = StrDictionary.GetClientDictionaryString(achievementBase.StrDictID);
            num.gameObject.SetActive(false);

            StringBuilder sb = MyStrBuilder.Get();
            // Progress above the goal is shown as goal/goal; with GoalNum 10, progress 3 gives a
            // red 3/10, while progress 12 gives a green 10/10.
            if (achievementData == null)
            {
                sb.Append("[B8D7FF]（[FF5D6B]0[-][5FFFB9]/");
                sb.Append(achievementBase.GoalNum);
                sb.Append("[-]）");
            }
            else
            {
                if (achievementData.Progress < achievementBase.GoalNum)
                {
                    sb.Append("[B8D7FF]（[FF5D6B]");
                    sb.Append(achievementData.Progress);
                    sb.Append("[-][5FFFB9]/");
                    sb.Append(achievementBase.GoalNum);
                    sb.Append("[-]）");
                }
                else
                {
                    sb.Append("[B8D7FF]（[5FFFB9]");
                    sb.Append(achievementBase.GoalNum);
                    sb.Append("[-][5FFFB9]/");
                    sb.Append(achievementBase.GoalNum);
                    sb.Append("[-]）");
                }
            }
            var numText = sb.ToString();
            MyStrBuilder.Recycle(sb);
            this.num.text = numText;
            this.num.gameObject.SetActive(true);

            // Only the first bonus entry is shown as the reward icon, even when the achievement
            // lists more.
            CItem itemInfo = new CItem();
            itemInfo.ItemId = achievementBase.BonusIDList[0];
            itemInfo.ItemCount = achievementBase.BonusNumList[0];
            reward.ChangeItem(itemInfo, bitNum);
            reward.SetBtnOnClickNoneBtnAndNoneGetPath();

            // Cleared first so that a row that was filled before does not keep an old jump target
            // when the new achievement has no jump or path row.
            gotoInfo = null;
            Tab_AchievementJump uac = DataInstance<Tab_AchievementJump>.Instance.GetDataById(achievementID);
            if (uac != null)
            {
                Tab_GetPathBase pathData = DataInstance<Tab_GetPathBase>.Instance.GetDataById(uac.GetPathBaseId);
                if (pathData != null)
                {
                    gotoInfo = ComponentFactory.Inst.CheckAndCreateComponent<GetPathItem>(extra, true);
                    if (gotoInfo != null)
                    {
                        gotoInfo.InitItem(pathData, -1, 0, false, false, false, "");
                    }
                }
            }

            UpdateState();
        }
    }

    /// <summary>
    /// Fetches the record again if Init found none, so a row can pick up an achievement reached
    /// after it was built. Claimed hides the reward icon and shows the got mark; claimable shows
    /// the claim button.
    /// </summary>
    public void UpdateState()
    {
        if (achievementData == null)
        {
            achievementData = TheInheritUI.GetTheInheritAchievement(this.AchievementId);
        }

        bool hasGet = State == HonorData.eAchvState.ACHIEVED_AND_DRAWN;
        reward.gameObject.SetActive(!hasGet);
        hasGot.SetActive(hasGet);

        bool couldGet = State == HonorData.eAchvState.ACHIEVED_BUT_NOT_DRAW;
        getBtn.SetActive(couldGet);

        if (couldGet)
        {
            if (!effectMark)
            {
                effectMark = true;
                EffectManager.Instance.CreateEffect(effectName1, effect1, 0, effectName1);
            }
        }
    }

    /// <summary>
    /// Claimable rows claim straight away, claimed rows show tip 350006, and any other row follows
    /// the jump path if one was set up.
    /// </summary>
    private void Goto(GameObject go)
    {
        if (State == HonorData.eAchvState.ACHIEVED_BUT_NOT_DRAW)
        {
            GetReward(null);
        }
        else
        {
            if (State == HonorData.eAchvState.ACHIEVED_AND_DRAWN)
            {
                MessageTipManager.ShowTips(350006);
            }
            else if (gotoInfo != null)
            {
                gotoInfo.ItemBtnOnClick();
            }
        }
    }

    private void GetReward(GameObject go)
    {
        // Counts reward entries of type 2 whose ID is not -1 and whose ID divided by 10000000 is
        // neither 13 nor 14; for example, ID 123456789 gives 12 and is counted.
        int itemCount = 0;
        for (int i = 0; i < achievementBase.BonusIDList.Count; ++i)
        {
            if (achievementBase.BonusTypeList[i] == 2 && achievementBase.BonusIDList[i] != -1)
            {
                int typeId = achievementBase.BonusIDList[i] / 10000000;
                if (typeId != 14 && typeId != 13)
                    ++itemCount;
            }
        }
        // Reads index 1 of both lists, so the config must have at least two bonus entries. The
        // bag-space check runs only if one of the first two entries is type 2 and neither of their
        // IDs has a quotient of 13 or 14.
        if (achievementBase.BonusTypeList[0] == 2 || achievementBase.BonusTypeList[1] == 2)
        {
            int typeId1 = achievementBase.BonusIDList[0] / 10000000;
            int typeId2 = achievementBase.BonusIDList[1] / 10000000;
            if (typeId1 != 14 && typeId1 != 13 && typeId2 != 14 && typeId2 != 13)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < itemCount)
                {
                    // Not enough free bag slots shows tip 1512 and returns without sending the
                    // request.
                    MessageTipManager.ShowTips(1512);
                    return;
                }
            }
        }

        // Only the achievement ID is sent; this method changes no local state, so the row stays as
        // it is until UpdateState runs again.
        CG_RequestAchievementAward rwc_request = new CG_RequestAchievementAward();
        rwc_request.Id = achievementBase.ID;
        NetworkSystem.Instance.SendMessage(rwc_request);
    }

    public void ShowGetEffect()
    {
        EffectManager.Instance.CreateEffect(effectName2, effect2, 0, effectName2, 1000);
    }
}
