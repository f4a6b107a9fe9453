using UnityEngine;

/// <summary>
/// Common client helpers: cached common texts, names and sprite names, scene music, screen checks.
/// </summary>
public static class Utils
{
    /// <summary>StrDictionary entry of the step name, "{0}" being the step.</summary>
    public const int StepNameStrId = 1000001;

    /// <summary>Widest screen (width / height) that needs no safe-area inset.</summary>
    private const float NormalScreenAspect = 16f / 9f;

    private static string s_StepNameFormat = null;

    public static void InitCommonStr()
    {
        s_StepNameFormat = StrDictionary.GetClientDictionaryString(StepNameStrId);
    }

    public static string GetStepName(int nStep)
    {
        if (s_StepNameFormat == null)
        {
            InitCommonStr();
        }
        return s_StepNameFormat.Contains("{0}") ? string.Format(s_StepNameFormat, nStep) : s_StepNameFormat + nStep;
    }

    /// <summary>Sprite name of the quality frame of an item.</summary>
    public static string GetItemQualityContent(int nQuality)
    {
        return "ui_pinzhi_" + nQuality;
    }

    public static void StopSceneMusic()
    {
        SoundManager soundManager = GameManager.gameManager != null ? GameManager.gameManager.SoundManager : null;
        if (soundManager != null)
        {
            soundManager.StopBGM();
        }
    }

    /// <summary>True when the screen is no wider than 16:9, so anchors need no safe-area inset.</summary>
    public static bool IsExternScreenNotLimit()
    {
        if (Screen.height <= 0)
        {
            return true;
        }
        return (float)Screen.width / Screen.height <= NormalScreenAspect + 0.01f;
    }

    /// <summary>StrDictionary entries of the time and level units.</summary>
    public const int DayStrId = 1000002;
    public const int HourStrId = 1000003;
    public const int MinuteStrId = 1000004;
    public const int SecondStrId = 1000005;
    public const int JiStrId = 1000006;

    public static string Day
    {
        get { return StrDictionary.GetClientDictionaryString(DayStrId); }
    }

    public static string Hour
    {
        get { return StrDictionary.GetClientDictionaryString(HourStrId); }
    }

    public static string Minute
    {
        get { return StrDictionary.GetClientDictionaryString(MinuteStrId); }
    }

    public static string Second
    {
        get { return StrDictionary.GetClientDictionaryString(SecondStrId); }
    }

    public static string Ji
    {
        get { return StrDictionary.GetClientDictionaryString(JiStrId); }
    }

    public static string GetLvlString(int nLevel)
    {
        return nLevel.ToString();
    }

    /// <summary>
    /// The show mask that a UIItemCtrl gets for an item-show list (bit n shows part n of the cell, UIItemCtrl.Bit*).
    /// The per-list rules are not among the hotfix tables, so every list shows every part; a negative id is no list.
    /// </summary>
    public static int GetBitNumOfItemShowTypeList(int nShowTypeList)
    {
        return nShowTypeList < 0 ? 0 : UIItemCtrl.AllParts;
    }

    public static int GetBitNumOfItemShowTypeList(EItemShowType eShowType)
    {
        return GetBitNumOfItemShowTypeList((int)eShowType);
    }

    private static readonly string[] s_QualityColors = { "[FFFFFF]", "[FFFFFF]", "[5FFFB9]", "[4FC3FF]", "[D66BFF]", "[FF9C3A]", "[FF4C4C]", "[FFE04C]" };

    /// <summary>NGUI colour code of a name of this quality (1 white .. 7 gold).</summary>
    public static string GetFellowNameColor(int nQuality)
    {
        if (nQuality < 0 || nQuality >= s_QualityColors.Length)
        {
            return s_QualityColors[0];
        }
        return s_QualityColors[nQuality];
    }

    /// <summary>The hour and minute units of a remaining time ("h", "min").</summary>
    public const int Hour2StrId = 1000007;
    public const int Minute2StrId = 1000008;

    public static string Hour2
    {
        get { return StrDictionary.GetClientDictionaryString(Hour2StrId); }
    }

    public static string Minute2
    {
        get { return StrDictionary.GetClientDictionaryString(Minute2StrId); }
    }

    /// <summary>The colour of a name: parsed from an NGUI code ("[RRGGBB]" or "RRGGBB") or, when none is given and bByQuality, the colour of the quality.</summary>
    public static Color GetColorByString(string strColor, bool bByQuality, int nQuality)
    {
        if (string.IsNullOrEmpty(strColor) && bByQuality)
        {
            strColor = GetFellowNameColor(nQuality);
        }
        Color color;
        if (string.IsNullOrEmpty(strColor) || !ColorUtility.TryParseHtmlString("#" + strColor.Trim('[', ']', '#'), out color))
        {
            return Color.white;
        }
        return color;
    }

    public static Color GetColorByString(string strColor)
    {
        return GetColorByString(strColor, false, 0);
    }

    /// <summary>The attribute value with the gain of the privileges of this tag (Tab_teQuanGain, ten-thousandths) while the privilege gift is bought.</summary>
    public static int GetTeQuanAttrValue(Shark.EPropertyType eAttr, int nValue, EPrivilegeTagType eTag)
    {
        if (!IsTeQuanActive())
        {
            return nValue;
        }
        long nGain = 0;
        System.Collections.Generic.List<Shark.Tab_teQuanGain> gains = Shark.DataInstance<Shark.Tab_teQuanGain>.Instance.ListData;
        for (int i = 0; i < gains.Count; i++)
        {
            if (gains[i].TagType == (int)eTag)
            {
                nGain += (long)nValue * gains[i].Rate / 10000;
            }
        }
        return (int)(nValue + nGain);
    }

    /// <summary>True once the privilege gift (Tab_IapGift2 type 18) is bought: its payment's mission data is set.</summary>
    public static bool IsTeQuanActive()
    {
        foreach (var item in Shark.DataInstance<Shark.Tab_IapGift2>.Instance.GetData())
        {
            if (item.Value.Type != 18 || item.Value.RmbIdList.Count == 0)
            {
                continue;
            }
            Shark.Tab_RMB rmb = Shark.DataInstance<Shark.Tab_RMB>.Instance.GetDataById(item.Value.RmbIdList[0]);
            GameManager gm = GameManager.gameManager;
            return rmb != null && gm != null && gm.MissionManager != null &&
                   gm.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)rmb.MDId) > 0;
        }
        return false;
    }

    /// <summary>The units of big counts: ten thousand and a hundred million.</summary>
    public const int WanStrId = 1002600;
    public const int YiStrId = 1002601;

    /// <summary>The player's money of this type, shortened with the ten-thousand or hundred-million unit.</summary>
    public static string GetMoneyBigCount(Shark.MONEYTYPE eType)
    {
        long nCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(eType);
        if (nCount >= 100000000L)
        {
            return (nCount / 10000000L / 10f).ToString("0.#") + StrDictionary.GetClientDictionaryString(YiStrId);
        }
        if (nCount >= 100000L)
        {
            return (nCount / 1000L / 10f).ToString("0.#") + StrDictionary.GetClientDictionaryString(WanStrId);
        }
        return nCount.ToString();
    }

    /// <summary>Format strings of a count in units of ten thousand, a hundred million, a trillion and ten quadrillion ("{0}" the count).</summary>
    public static string Wan
    {
        get { return "{0}" + StrDictionary.GetClientDictionaryString(WanStrId); }
    }

    public static string Yi
    {
        get { return "{0}" + StrDictionary.GetClientDictionaryString(YiStrId); }
    }

    public static string WanYi
    {
        get { return "{0}" + StrDictionary.GetClientDictionaryString(WanStrId) + StrDictionary.GetClientDictionaryString(YiStrId); }
    }

    public static string YiYi
    {
        get { return "{0}" + StrDictionary.GetClientDictionaryString(YiStrId) + StrDictionary.GetClientDictionaryString(YiStrId); }
    }

    /// <summary>A count shortened with the ten-thousand or hundred-million unit (from 100000 on).</summary>
    public static string GetBigValueString(long nValue)
    {
        if (nValue >= 100000000L)
        {
            return string.Format(Yi, nValue / 100000000L);
        }
        if (nValue >= 100000L)
        {
            return string.Format(Wan, nValue / 10000L);
        }
        return nValue.ToString();
    }

    /// <summary>A big value of a ranking row: shortened like GetBigValueString, from ten thousand on, with up to two decimals.</summary>
    public static string GetBigValueStringByRank(long nValue)
    {
        if (nValue >= 100000000L)
        {
            return string.Format(Yi, (nValue / 100000000.0).ToString("0.##"));
        }
        if (nValue >= 10000L)
        {
            return string.Format(Wan, (nValue / 10000.0).ToString("0.##"));
        }
        return nValue.ToString();
    }

    /// <summary>A combat power as shown on a ranking row (shortened from 100000 on).</summary>
    public static string GetCombatString(long nCombat)
    {
        return GetBigValueString(nCombat < 0 ? 0 : nCombat);
    }

    /// <summary>NGUI colour code of an item name of this quality.</summary>
    public static string GetItemNameColor(int nQuality)
    {
        return GetFellowNameColor(nQuality);
    }

    /// <summary>The money names are the dictionary strings MoneyNameStrId + money type.</summary>
    public const int MoneyNameStrId = 1000100;

    public static string GetMoneyName(Shark.MONEYTYPE eType)
    {
        return StrDictionary.GetClientDictionaryString(MoneyNameStrId + (int)eType);
    }

    /// <summary>Sprite name of a money type's icon.</summary>
    public static string GetMoneyIcon(Shark.MONEYTYPE eType)
    {
        return "money_" + (int)eType;
    }

    /// <summary>Adds every T found below the transform (children first level down, then theirs).</summary>
    public static void GetComponentInChilds<T>(Transform parent, System.Collections.Generic.List<T> list) where T : Component
    {
        if (parent == null || list == null)
        {
            return;
        }
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            T comp = child.GetComponent<T>();
            if (comp != null)
            {
                list.Add(comp);
            }
            GetComponentInChilds(child, list);
        }
    }

    /// <summary>Starts a purchase through the channel SDK; what it buys arrives from the server once the store reports it paid.</summary>
    public static void Pay(string productName, int productId, int count, int price, string description, long balance, string roleId,
        int roleLevel, string roleName, string serverId, string serverName, string vip, string platformProductId, int shopId, string extra)
    {
        ChanConnector.Pay(productName, productId, count, price, description, balance, roleId, roleLevel, roleName, serverId, serverName, vip, platformProductId, shopId, extra);
    }

    /// <summary>Stops the scene's music and starts the one given (Tab_Sounds id).</summary>
    public static void PlaySceneMusic(int nSoundId)
    {
        SoundManager soundManager = GameManager.gameManager != null ? GameManager.gameManager.SoundManager : null;
        if (soundManager == null || nSoundId < 0)
        {
            return;
        }
        soundManager.StopBGM();
        soundManager.PlaySoundEffect(nSoundId);
    }
}
