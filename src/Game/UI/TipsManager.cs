/*
 * Keeps the data of the latest tip request in read-only properties, then opens the matching tip
 * window through UIManager.ShowUI. The fields are set before ShowUI, so the window can read them
 * as it opens. Each Show method sets only its own group of fields plus TipPos. The other groups
 * keep whatever an earlier call left in them.
 */
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

/// <summary>
/// Opens the shared tip windows (item, skill, attribute list) at a position; the window reads what it shows from here.
/// </summary>
public class TipsManager : Singleton<TipsManager>
{
    public CItem TipItem { get; private set; }
    public bool TipShowButtons { get; private set; }
    public Vector3 TipPos { get; private set; }

    public SkillTipType TipSkillType { get; private set; }
    public int TipSkillId { get; private set; }
    public int TipSkillLevel { get; private set; }
    public int TipSkillMaxLevel { get; private set; }
    public bool TipSkillShowLevelUp { get; private set; }

    public List<int> TipAttrIds { get; private set; }
    public List<long> TipAttrValues { get; private set; }
    public string TipDesc { get; private set; }

    public bool TipShowGetPath { get; private set; }

    public void ShowCommonItemTips(CItem item, bool bShowButtons, Vector3 vPos, bool bShowGetPath = true)
    {
        // For a null item or a negative item id, nothing is stored and no window opens.
        if (item == null || item.ItemId < 0)
        {
            return;
        }
        TipItem = item;
        TipShowButtons = bShowButtons;
        TipShowGetPath = bShowGetPath;
        TipPos = vPos;
        UIManager.ShowUI(UIInfo.CommonItemTips);
    }

    public void ShowCommonSkillTips(SkillTipType eType, Vector3 vPos, int nSkillId, int nLevel, int nMaxLevel, bool bShowLevelUp)
    {
        // A negative skill id likewise leaves every field as it was and opens nothing.
        if (nSkillId < 0)
        {
            return;
        }
        TipSkillType = eType;
        TipPos = vPos;
        TipSkillId = nSkillId;
        TipSkillLevel = nLevel;
        TipSkillMaxLevel = nMaxLevel;
        TipSkillShowLevelUp = bShowLevelUp;
        UIManager.ShowUI(UIInfo.SkillTips);
    }

    public void ShowAttrTips(Vector3 vPos, List<int> attrIds, List<long> attrValues, string strDesc)
    {
        TipPos = vPos;
        // Null lists become empty ones, so the window can loop without null checks. Lists that are
        // passed in are kept by reference, so later changes to them show in the tip.
        TipAttrIds = attrIds ?? new List<int>();
        TipAttrValues = attrValues ?? new List<long>();
        TipDesc = strDesc;
        UIManager.ShowUI(UIInfo.TipsAttr);
    }
}
