/*
 * Shows one JieYuan item as a cell by looking up its Tab_JieYuanBase row by id and filling the
 * optional child widgets "Quality" and "Name". The unit overload stores the unit and shows only
 * the quality, while the id overload lets the caller choose. The click handler, attached by
 * SetBtnOnClick and removed by SetNoneBtnOnClick, looks the row up again from the stored id.
 */
using Shark;
using UnityEngine;

/// <summary>A JieYuan item cell: quality frame and name from Tab_JieYuanBase; a click shows the item's name and decompose value.</summary>
public class JieYuanItemCtrl : ComponentBase
{
    public bool bIsGetPath;

    private int m_ItemId = -1;
    private SMDJieYuanItemUnit m_Unit;

    public int ItemId
    {
        get { return m_ItemId; }
    }

    public SMDJieYuanItemUnit Unit
    {
        get { return m_Unit; }
    }

    public void ChangeItem(SMDJieYuanItemUnit vUnit)
    {
        m_Unit = vUnit;
        // A null unit becomes id -1, which is looked up like any other id; whenever no row comes
        // back, both widgets are hidden.
        ChangeItem(vUnit == null ? -1 : vUnit.Id, true, false);
    }

    public void ChangeItem(int nId, bool bShowQuality, bool bShowName)
    {
        m_ItemId = nId;
        Tab_JieYuanBase vBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nId);
        UISprite quality = FindWidget<UISprite>("Quality");
        if (quality != null)
        {
            // A widget is shown only when its flag is set and a row was found, but its sprite is
            // still updated while the flag hides it.
            quality.gameObject.SetActive(bShowQuality && vBase != null);
            if (vBase != null)
            {
                quality.spriteName = Utils.GetItemQualityContent(vBase.Quality);
            }
        }
        UILabel name = FindWidget<UILabel>("Name");
        if (name != null)
        {
            name.gameObject.SetActive(bShowName && vBase != null);
            if (vBase != null)
            {
                UIManager.SetLabel(name, vBase.Name);
            }
        }
    }

    public void SetBtnOnClick()
    {
        // Assigning onClick replaces any handler already set on this object instead of adding
        // another one.
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    public void SetNoneBtnOnClick()
    {
        UIEventListener.Get(gameObject).onClick = null;
    }

    private void OnItemClick(GameObject go)
    {
        Tab_JieYuanBase vBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_ItemId);
        if (vBase != null)
        {
            MessageTipManager.ShowTips(vBase.Name + " " + vBase.Decompose);
        }
    }

    private T FindWidget<T>(string path) where T : Component
    {
        // The path is relative to this cell, and a missing child gives null, which both callers
        // skip.
        Transform child = transform.Find(path);
        return child == null ? null : child.GetComponent<T>();
    }
}
