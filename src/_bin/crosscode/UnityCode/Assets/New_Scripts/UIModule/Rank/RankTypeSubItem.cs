/*
 * Shows one ranking entry under a category. InitItem writes the Tab_RankBase name into two labels
 * in the same color, and the select methods switch the background on or off.
 */
using UnityEngine;
using Shark;

public class RankTypeSubItem : ComponentBase
{
    #region 组件

    public UILabel m_BaseName;
    private UILabel m_DefaultLabel;
    public GameObject m_Select;
    public GameObject bg;

    #endregion

    #region 数据

    private Tab_RankBase m_Data;

    public Tab_RankBase ChartBaseData
    {
        get
        {
            return m_Data;
        }
    }

    public bool Selected { get; set; }

    #endregion

    #region 初始化

    /// <summary>
    /// The SelectIcon and SelectBg children must exist, and AttributeList slots 0 and 1 must hold
    /// labels.
    /// </summary>
    public override void Awake()
    {
        m_Select = transform.Find("SelectIcon").gameObject;

        bg = transform.Find("SelectBg").gameObject;
        AttributeList mAttribute = GetAttrList();
        m_BaseName = mAttribute.m_lstGameObj[0].GetComponent<UILabel>();
        m_DefaultLabel = mAttribute.m_lstGameObj[1].GetComponent<UILabel>();
    }

    #endregion

    public void InitItem(Tab_RankBase vData)
    {
        m_Data = vData;

        m_BaseName.text = vData.Name;
        m_BaseName.color = Utils.GetColorByString("B8D7FF", false, 1);
        m_DefaultLabel.text = vData.Name;
        m_DefaultLabel.color = Utils.GetColorByString("B8D7FF", false, 1);

    }

    public void SetSelectFalse()
    {
        m_BaseName.color = Utils.GetColorByString("B8D7FF", false, 1);
        m_DefaultLabel.color = Utils.GetColorByString("B8D7FF", false, 1);
        bg.SetActive(false);

    }

    /// <summary>
    /// Both states set the same B8D7FF color, so only the background shows the selection.
    /// </summary>
    public void SetSelectTrue()
    {
        m_BaseName.color = Utils.GetColorByString("B8D7FF", false, 1);
        m_DefaultLabel.color = Utils.GetColorByString("B8D7FF", false, 1);
        bg.SetActive(true);
    }

}
