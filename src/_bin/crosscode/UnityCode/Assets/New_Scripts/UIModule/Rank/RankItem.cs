/*
 * Fills and drives one row of a ranking list. InitItem writes a row's data into its labels and
 * sprites, and it picks what the extra columns show from the ranking id currently cached in
 * RankManager. A click on the row sends requests for that player's details. Awake must run before
 * InitItem, because it resolves every widget reference from child names and from fixed
 * AttributeList slots. All rows share the selection through static fields, and the selected Guid
 * survives re-initialization, so a row reused for new data is highlighted again only when its Guid
 * matches the last selection.
 */
using System;
using System.Text;
using UnityEngine;
using Shark;

public class RankItem : ComponentBase
{
    public void RankBtnOnClick()
    {
        // True when the clicked row is the main player's own entry. In that case the sound and tip
        // play here, and true is passed on so that ClickRankBtn skips the other-player request.
        bool auto = Singleton<ObjManager>.Instance.MainPlayer.GUID == m_Data.Guid;//是否是自动点击或者第一次
        if (auto)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//播放声音
            MessageTipManager.ShowTips(2030201);
        }
        ClickRankBtn(auto);
    }

    /// <summary>
    /// 点击榜按钮
    /// </summary>
    /// <param name="auto">auto == true 非手动</param>
    public void ClickRankBtn(bool auto)
    {
        if (m_Data == null) return;
        // Ranking 19 returns here before any selection change or request, so clicking its rows
        // changes nothing.
        if (GameManager.gameManager.RankManager.CacheRankeBaseId == 19)//特殊处理阵法排行榜
        {
            return;
        }

        // selectItem is static, so this clears the highlight on whichever row was selected before.
        // The null checks cover the first click, when no row is selected yet.
        if (selectItem != null && selectItem.m_selectIcon != null)
        {
            selectItem.m_selectIcon.SetActive(false);
        }
        m_selectIcon.SetActive(true);
        selectItem = this;
        // The selection is recorded by Guid rather than by instance, so InitItem can restore the
        // highlight when rows are filled again with new data.
        lastSelectGuid = m_Data.Guid;
        isAutoClick = auto;
        // Only a click on another player's row sends the check request and records the row
        // position.
        if (!isAutoClick)//如果不是自动点击则发送消息过去
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            CG_CheckOtherPlayerInfo msg = new CG_CheckOtherPlayerInfo();
            msg.Guid = m_Data.Guid;
            NetworkSystem.Instance.SendMessage(msg);

            // Converts the row widget's origin from its own space into the local space of the
            // first UIRoot.
            Vector3 vpos1 = UIRoot.list[0].transform.InverseTransformPoint(m_RankItem.cachedTransform.TransformPoint(Vector3.zero));

            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = vpos1;

        }
        // Sent on every click that passes the checks above, including clicks on the player's own
        // row, and carries the row's Guid and RankId.
        CG_RankViewPlayerInfo packet = new CG_RankViewPlayerInfo();
        packet.guid = m_Data.Guid;
        packet.rankId = m_Data.RankId;
        NetworkSystem.Instance.SendMessage(packet);
    }

    public static void resetCacheID()
    {
        // These ids are static, so this resets them for every row at once.
        rankId = -1;
        playerId = -1;
    }

    public override void Awake()
    {
        // The children Num1, Num2, Num3, Select and Other/Sprite must exist under this row;
        // otherwise Find returns null and reading gameObject throws.
        m_Num1Icon = transform.Find("Num1").gameObject;
        m_Num2Icon = transform.Find("Num2").gameObject;
        m_Num3Icon = transform.Find("Num3").gameObject;

        m_selectIcon = transform.Find("Select").gameObject;
        m_DianFengLvl = transform.Find("Other/Sprite").gameObject;

        // Slots 0 to 9 of m_lstGameObj are mapped by position, so the prefab's list order must
        // match these indexes.
        AttributeList mAttribute = GetAttrList();
        m_RankNum = mAttribute.m_lstGameObj[0].GetComponent<UILabel>();
        m_RankNumIcon = mAttribute.m_lstGameObj[1].GetComponent<UISprite>();
        m_NameLabel = mAttribute.m_lstGameObj[2].GetComponent<UILabel>();
        m_MenPaiIcon = mAttribute.m_lstGameObj[3].GetComponent<UISprite>();
        m_MenPai = mAttribute.m_lstGameObj[4].GetComponent<UILabel>();
        m_OtherLabel = mAttribute.m_lstGameObj[5].GetComponent<UILabel>();
        m_Gift = mAttribute.m_lstGameObj[6].GetComponent<UISprite>();
        m_TitleIcon = mAttribute.m_lstGameObj[7].GetComponent<UISprite>();
        m_RankItem = mAttribute.m_lstGameObj[8].GetComponent<UIWidget>();
        m_VipLvl = mAttribute.m_lstGameObj[9].GetComponent<UILabel>();
        mAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(RankBtnOnClick));
        // OnEnable is invoked directly once the references above are set.
        OnEnable();
    }

    #region 组件

    //第一落
    public UILabel m_RankNum;
    public UISprite m_RankNumIcon;
    //第二列
    public UILabel m_NameLabel;

    //第三列
    public UISprite m_MenPaiIcon;
    public UILabel m_MenPai;

    //第四列，特殊
    public UILabel m_OtherLabel;

    //礼品图腾
    public UISprite m_Gift;

    //称号
    public UISprite m_TitleIcon;

    //Num1 Num2 Num3的图标
    public GameObject m_Num1Icon;
    public GameObject m_Num2Icon;
    public GameObject m_Num3Icon;

    //选中图标
    public GameObject m_selectIcon;

    //界面引用
    public UIWidget m_RankItem;

    //点峰
    public GameObject m_DianFengLvl;

    //vip等级
    public UILabel m_VipLvl;
    #endregion

    #region 数据
    /// <summary>
    /// Shared by every RankItem: the one row that currently shows the select icon.
    /// </summary>
    public static RankItem selectItem = null;//用来存g被选择的Item
    /// <summary>
    /// Guid of the last selected player. It stays 0 until the first selection and is kept across
    /// InitItem calls.
    /// </summary>
    public static long lastSelectGuid = 0;//用来存被选择的Guid

    public static long playerId;
    public static long rankId;
    public static bool isAutoClick;

    public SMDRankUnit m_Data;

    /// <summary>
    /// Reward item shown for a top-three row, or -1 when the current ranking has no reward entry.
    /// </summary>
    int m_ItemId;//请求有关的内容用
    /// <summary>
    /// Indexed by the zero-based positions 0 to 2 of the top three rows.
    /// </summary>
    string[] m_NumIcons = { "paiming_01", "paiming_02", "paiming_03" };
    /// <summary>
    /// Indexed by a profession value divided by 10, minus one; see the profession column in
    /// InitItem.
    /// </summary>
    string[] m_professionIcons = { "role_01", "role_02", "role_03", "role_04" };

    public delegate void VoidIntIntDelegate(int jobID, int wingID);
    VoidIntIntDelegate showFakeObjDel = null;
    VoidIntIntDelegate updateCombatPowerDel = null;
    #endregion
    /// <summary>
    /// nIndex is the row's zero-based position. Positions 0 to 2 get a medal sprite, a reward icon
    /// and a Num icon instead of a rank number. Both delegates are stored for this row.
    /// </summary>
    public void InitItem(SMDRankUnit vData, int nIndex, VoidIntIntDelegate _showFakeObjDel = null, VoidIntIntDelegate _updateCombatPowerDel = null)
    {
        m_Data = vData;
        if (nIndex >= 0 && nIndex <= 2)
        {
            m_RankNum.text = string.Empty;

            // Reward rows are keyed by rank, so position 0 reads id 1. RankList is indexed by the
            // cached ranking id: with 20 entries, ids 0 to 19 pass the check, while id 22 sets
            // m_ItemId to -1 and the gift is hidden below.
            Tab_RankBonus rankBonus = DataInstance<Tab_RankBonus>.Instance.GetDataById(nIndex + 1);
            if (rankBonus != null)
            {
                if (rankBonus.RankList.Count - 1 >= GameManager.gameManager.RankManager.CacheRankeBaseId)
                {
                    m_ItemId = rankBonus.RankList[GameManager.gameManager.RankManager.CacheRankeBaseId];
                    Tab_CommonItem tab_ci = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ItemId);


                    Tab_CommonItemDataAboutSex tab_cihead = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_ItemId);
                    // The sex-specific table takes precedence over the common item table. Sex 1
                    // selects MenIcon, and any other value selects WomenIcon.
                    if (tab_cihead != null)
                    {
                        //首饰
                        if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
                        {
                            UIManager.SetSprite(m_Gift, tab_cihead.MenIcon);
                        }
                        else
                        {
                            UIManager.SetSprite(m_Gift, tab_cihead.WomenIcon);
                        }
                        UIEventListener.Get(m_Gift.gameObject).onClick = ItemBtnOnClick;
                    }
                    else if (tab_ci != null)
                    {
                        //非饰品
                        UIManager.SetSprite(m_Gift, tab_ci.Icon);
                        UIEventListener.Get(m_Gift.gameObject).onClick = ItemBtnOnClick;
                    }

                }
                else
                {
                    m_ItemId = -1;
                }
            }

            m_RankNumIcon.spriteName = m_NumIcons[nIndex];
            m_RankNumIcon.gameObject.SetActive(true);
            if (m_ItemId == -1)
            {
                m_Gift.gameObject.SetActive(false);

            }
            else
            {
                m_Gift.gameObject.SetActive(true);

            }
        }
        else
        {
            // From the fourth row on, the rank is shown as text: position 3 shows 4.
            m_RankNum.text = (nIndex + 1).ToString();//排名
            m_RankNumIcon.gameObject.SetActive(false);
            m_Gift.gameObject.SetActive(false);//饰品
        }
        // IntParam4 drives the title sprite on every row, whatever the ranking.
        m_TitleIcon.spriteName = UITool.GetJingJieSprite(m_Data.IntParam4);

        if (m_Data.VipLvl > 0)
        {
            // VipLvl 5 becomes "V5". The pooled builder is read with ToString before it goes back
            // to the pool. A level of 0 or less blanks the label.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("V");
            sb.Append(m_Data.VipLvl);
            string vipTemp = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_VipLvl.text = vipTemp;
        }
        else
        {
            m_VipLvl.text = string.Empty;
        }

        // At most one Num icon stays active: none for positions above 2, and the one matching the
        // position otherwise. SetActive is only called when the state actually changes.
        if (nIndex > 2)
        {
            //普通排名
            if (m_Num1Icon.activeSelf)
            {
                m_Num1Icon.SetActive(false);
            }
            if (m_Num2Icon.activeSelf)
            {
                m_Num2Icon.SetActive(false);
            }
            if (m_Num3Icon.activeSelf)
            {
                m_Num3Icon.SetActive(false);
            }

        }
        else
        {
            //前三名排名
            switch (nIndex)
            {
                case 0:
                    if (m_Num1Icon.activeSelf == false)
                    {
                        m_Num1Icon.SetActive(true);
                    }
                    if (m_Num2Icon.activeSelf == true)
                    {
                        m_Num2Icon.SetActive(false);
                    }
                    if (m_Num3Icon.activeSelf == true)
                    {
                        m_Num3Icon.SetActive(false);
                    }
                    break;
                case 1:
                    {
                        if (m_Num1Icon.activeSelf)
                        {
                            m_Num1Icon.SetActive(false);
                        }
                        if (m_Num2Icon.activeSelf == false)
                        {
                            m_Num2Icon.SetActive(true);
                        }
                        if (m_Num3Icon.activeSelf)
                        {
                            m_Num3Icon.SetActive(false);
                        }
                        break;
                    }
                case 2:
                    {
                        if (m_Num1Icon.activeSelf)
                        {
                            m_Num1Icon.SetActive(false);
                        }
                        if (m_Num2Icon.activeSelf)
                        {
                            m_Num2Icon.SetActive(false);
                        }
                        if (m_Num3Icon.activeSelf == false)
                        {
                            m_Num3Icon.SetActive(true);
                        }

                        break;
                    }
            }

        }
        // The fourth column depends on the cached ranking id. The default x of 163 and the hidden
        // extra sprite are set first, and some branches then move the label.
        if (m_Data.IntParam1Specified)
        {
            m_DianFengLvl.SetActive(false);
            m_OtherLabel.transform.localPosition = new Vector3(163, 0, 0);
            //第一类排行榜,进阶属性排名
            if (GameManager.gameManager.RankManager.CacheRankeBaseId == 1)
            {
                Tab_AdvancedBase tab_ab = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_Data.IntParam1);
                if (tab_ab != null)
                {
                    m_OtherLabel.text = tab_ab.Name;
                }
            }
            //第三类排行榜，巅峰等级排名
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 2)
            {
                // Values above 350 show only the part above it, together with the extra sprite:
                // 362 shows 12. Values up to 350 are shown as they are.
                int gap = 350;
                if (m_Data.IntParam1 > gap)
                {
                    m_OtherLabel.text = (m_Data.IntParam1 - gap) + "" ?? "";
                    m_DianFengLvl.SetActive(true);
                }
                else
                {
                    m_OtherLabel.text = m_Data.IntParam1 + "" ?? "";
                }
                m_OtherLabel.transform.localPosition = new Vector3(208, 0, 0);
            }
            //第六类排行榜，塔类排行榜
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 8)
            {
                // 1508 is shown as a fixed dictionary string instead of a tower entry. An id that
                // is missing from the tower table gets another fixed string.
                if (m_Data.IntParam1 == 1508)
                {
                    m_OtherLabel.text = StrDictionary.GetClientDictionaryString(1662367);
                }
                else
                {
                    Tab_CopySceneTower tab_ct = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(m_Data.IntParam1);
                    if (tab_ct != null)
                    {
                        m_OtherLabel.text = tab_ct.RankTowerName + tab_ct.Name;
                    }
                    else
                    {
                        m_OtherLabel.text = StrDictionary.GetClientDictionaryString(1662368);
                    }

                }
            }
            //第二十二类排行榜，坐骑阶级排名
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 22)
            {
                Tab_PetBase tab_pb = DataInstance<Tab_PetBase>.Instance.GetDataById(m_Data.IntParam1);
                // IntParam1 157 is displayed with the name from record 156. Other ids use their
                // own record, or a fixed string when no record exists.
                if (m_Data.IntParam1 == 157)
                {
                    tab_pb = DataInstance<Tab_PetBase>.Instance.GetDataById(156);
                    m_OtherLabel.text = RankManager.GetZuoJiName(tab_pb);
                }
                else if (null == tab_pb)
                {
                    m_OtherLabel.text = StrDictionary.GetClientDictionaryString(1662369);
                }
                else
                {
                    m_OtherLabel.text = RankManager.GetZuoJiName(tab_pb);
                }
            }
            //第二十类排行榜，财富排名
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 20)
            {
                // Rankings 20 and 0 read LongParam1 instead of IntParam1, and each uses its own
                // formatter.
                m_OtherLabel.text = Utils.GetBigValueStringByRank(m_Data.LongParam1);
                m_OtherLabel.transform.localPosition = new Vector3(183, 0, 0);
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 0)
            {
                m_OtherLabel.text = Utils.GetCombatString(m_Data.LongParam1);
            }
            //巨灵排行榜
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 25 || GameManager.gameManager.RankManager.CacheRankeBaseId == 26)
            {
                // Rankings 25 and 26 share one table and show its RankDesc.
                Tab_JuLingCSbase tab_ab = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(m_Data.IntParam1);
                if (tab_ab != null)
                {
                    m_OtherLabel.text = tab_ab.RankDesc;
                }
            }
            //命格排行榜
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 29)
            {
                m_OtherLabel.text = m_Data.IntParam1 + "" ?? "";
                m_OtherLabel.transform.localPosition = new Vector3(208, 0, 0);
            }
            else
            {
                // Any other ranking shows IntParam1 as a plain number. Only rankings 3, 21 and 28
                // move the label.
                m_OtherLabel.text = m_Data.IntParam1 + "" ?? "";
                if (GameManager.gameManager.RankManager.CacheRankeBaseId == 3)
                {
                    m_OtherLabel.transform.localPosition = new Vector3(193, 0, 0);

                }
                if (GameManager.gameManager.RankManager.CacheRankeBaseId == 21)
                {
                    m_OtherLabel.transform.localPosition = new Vector3(183, 0, 0);
                }

                if (GameManager.gameManager.RankManager.CacheRankeBaseId == 28)
                {
                    m_OtherLabel.transform.localPosition = new Vector3(195, 0, 0);
                }

            }

        }

        // The profession column. Ranking 19 hides the icon and shows a text pair instead:
        // IntParam2 3 and IntParam3 7 give "3-7".
        if (m_Data.IntParam2Specified)
        {

            if (GameManager.gameManager.RankManager.CacheRankeBaseId == 19)
            {
                if (m_MenPaiIcon.gameObject.activeSelf)
                {
                    m_MenPaiIcon.gameObject.SetActive(false);
                }

                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(m_Data.IntParam2);
                sb.Append("-");
                sb.Append(m_Data.IntParam3);
                string tempStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_MenPai.text = tempStr;
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 23 || m_Data.RankId == 23)
            {
                if (m_MenPaiIcon.gameObject.activeSelf == false)
                {
                    m_MenPaiIcon.gameObject.SetActive(true);
                }

                // The icon index is the tens value minus one: 21 gives index 1, which is role_02.
                // A value of 0 or less, or a tens value above 4, returns from InitItem at this
                // point, so the steps below it don't run for this row.
                if (m_Data.IntParam3 <= 0 || m_Data.IntParam3 / 10 > m_professionIcons.Length)
                {
                    return;
                }

                m_MenPaiIcon.spriteName = m_professionIcons[m_Data.IntParam3 / 10 - 1];
                Tab_ChangeJobBase tab_cb = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_Data.IntParam3);
                if (tab_cb != null)
                {
                    m_MenPai.text = tab_cb.MenPaiName;
                }

                m_OtherLabel.transform.localPosition = new Vector3(203, 0, 0);
            }
            else
            {
                if (m_MenPaiIcon.gameObject.activeSelf == false)
                {
                    m_MenPaiIcon.gameObject.SetActive(true);
                }

                // The same index rule applies to IntParam2: 35 gives role_03. Only values 10 to 49
                // map onto the four icons.
                m_MenPaiIcon.spriteName = m_professionIcons[m_Data.IntParam2 / 10 - 1];
                Tab_ChangeJobBase tab_cb = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_Data.IntParam2);
                if (tab_cb != null)
                {
                    m_MenPai.text = tab_cb.MenPaiName;
                }
            }

        }

        // Without StrParam1 the name label is left as it was.
        if (m_Data.StrParam1Specified)
        {
            m_NameLabel.text = m_Data.StrParam1;
        }

        //更新
        showFakeObjDel = _showFakeObjDel;
        updateCombatPowerDel = _updateCombatPowerDel;

        // Rows are reused for different players, so the highlight follows lastSelectGuid, and the
        // matching row becomes selectItem again.
        if (lastSelectGuid == m_Data.Guid)
        {
            m_selectIcon.SetActive(true);
            selectItem = this;
        }
        else
        {
            m_selectIcon.SetActive(false);
        }
    }

    private void ItemBtnOnClick(GameObject go)
    {

    }
}
