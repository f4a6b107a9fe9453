/*
 * Fills a war-pet equipment cell from an SMDWarPetEquipData and the Tab_WarPetEquip row named by
 * its TabId. Each widget is looked up by child name, and any missing one is skipped. The click
 * callback is stored and reached through OnItemClick. The button and the worn mark are toggled
 * separately from the data.
 */
using Shark;
using UnityEngine;

/// <summary>A war-pet equipment cell: quality frame, strengthen level and stars, its button and the worn mark.</summary>
public class CombatPetItemCtrl : ComponentBase
{
    private SMDWarPetEquipData m_Data;
    private long m_WarPetGuid = -1;
    private int m_Index = -1;
    private UIEventListener.VoidDelegate m_OnClick;

    public SMDWarPetEquipData Data
    {
        get { return m_Data; }
    }

    public long WarPetGuid
    {
        get { return m_WarPetGuid; }
    }

    public int Index
    {
        get { return m_Index; }
    }

    /// <summary>Shows the equipment worn by the pet lWarPetGuid (-1 none) at nIndex (-1 none); onClick runs on a click.</summary>
    public void SetItem(SMDWarPetEquipData vData, long lWarPetGuid, int nIndex, UIEventListener.VoidDelegate onClick)
    {
        m_Data = vData;
        m_WarPetGuid = lWarPetGuid;
        m_Index = nIndex;
        m_OnClick = onClick;
        // With no data, the table row stays null and every widget is blanked, so the cell never
        // keeps showing a previous item.
        Tab_WarPetEquip vTab = vData == null ? null : DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vData.TabId);
        UISprite quality = FindWidget<UISprite>("Quality");
        if (quality != null)
        {
            quality.spriteName = vTab == null ? string.Empty : Utils.GetItemQualityContent(vTab.Quality);
        }
        UILabel level = FindWidget<UILabel>("Level");
        if (level != null)
        {
            // Levels of zero or less show nothing; a level of 3 shows "+3".
            UIManager.SetLabel(level, vData == null || vData.StrengthenLevel <= 0 ? string.Empty : "+" + vData.StrengthenLevel);
        }
        UILabel star = FindWidget<UILabel>("Star");
        if (star != null)
        {
            UIManager.SetLabel(star, vData == null ? string.Empty : vData.StarLevel.ToString());
        }
        // The listener wraps m_OnClick, so a null onClick clears the click handler instead of
        // leaving an old one attached.
        UIEventListener.Get(gameObject).onClick = onClick == null ? null : new UIEventListener.VoidDelegate(OnItemClick);
    }

    public void IsShowBtn(bool bShow)
    {
        Transform btn = transform.Find("Button");
        if (btn != null)
        {
            btn.gameObject.SetActive(bShow);
        }
    }

    public void IsEquiped(bool bEquiped)
    {
        Transform mark = transform.Find("Equiped");
        if (mark != null)
        {
            mark.gameObject.SetActive(bEquiped);
        }
    }

    private void OnItemClick(GameObject go)
    {
        if (m_OnClick != null)
        {
            m_OnClick(go);
        }
    }

    /// <summary>
    /// Searches only below this object and returns null when the child or its component is absent.
    /// </summary>
    private T FindWidget<T>(string path) where T : Component
    {
        Transform child = transform.Find(path);
        return child == null ? null : child.GetComponent<T>();
    }
}
