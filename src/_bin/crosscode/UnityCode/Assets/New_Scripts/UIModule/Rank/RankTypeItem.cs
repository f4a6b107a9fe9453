/*
 * Shows one ranking category in the category list. IninItem stores the Tab_RankType row, sets its
 * name, and shows the arrow only when the category has a second ranking id. The select methods
 * pair an arrow rotation with the background and text color of the selected or unselected state.
 */
using System;
using UnityEngine;
using Shark;

public class RankTypeItem : ComponentBase
{
    public UILabel m_TypeName;
    public GameObject m_Select;//箭头
    public GameObject bg;
    /// <summary>
    /// The arrow is a single object that is turned 180 degrees around z to point one way or the
    /// other.
    /// </summary>
    private Vector3 downArrow = new Vector3(0, 0, 0);
    private Vector3 upArrow = new Vector3(0, 0, 180);
    private Tab_RankType m_Data;
    public Tab_RankType ChartTypeData
    {
        get
        {
            return m_Data;
        }
    }
    public int Index { get; set; }

    public bool Selected { get; set; }

    public override void Awake()
    {
        m_Select = transform.Find("SelectIcon").gameObject;

        bg = transform.Find("SelectBg").gameObject;
        AttributeList mAttribute = GetAttrList();
        m_TypeName = mAttribute.m_lstGameObj[0].GetComponent<UILabel>();
    }

    public void IninItem(Tab_RankType vData, int nIndex)
    {
        m_Data = vData;
        m_TypeName.text = vData.Name;
        Index = nIndex;
        UpdateArrowState();
    }

    public void SetSelectFalse()
    {
        UpArrow();
        SetSPUnSelected();
    }

    public void SetSelectTrue()
    {
        UpArrow();
        SetSPSelected();
    }
    /// <summary>
    /// Unlike the overload without arguments, this one turns the arrow down.
    /// </summary>
    public void SetSelectTrue(bool b)
    {
        DownArrow();
        SetSPSelected();
    }
    private void UpdateArrowState()
    {
        // RankIDList needs at least two entries. A second id of zero or less hides the arrow.
        if (m_Data.RankIDList[1] <= 0)
        {
            m_Select.SetActive(false);
            return;
        }

        m_Select.SetActive(true);
    }

    public void DownArrow()
    {
        m_Select.transform.localEulerAngles = downArrow;
    }

    public void UpArrow()
    {
        m_Select.transform.localEulerAngles = upArrow;
    }

    public void SetSPSelected()
    {
        // Colors are bracketed RRGGBBAA strings. Without a background object, this method does
        // nothing.
        if (bg == null) return;
        bg.SetActive(true);
        UIManager.SetLabelColor(m_TypeName, "[2D303Cff]");
    }

    public void SetSPUnSelected()
    {
        if (bg == null) return;
        bg.SetActive(false);
        UIManager.SetLabelColor(m_TypeName, "[B8D7FFff]");
    }

}
