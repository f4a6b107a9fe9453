using UnityEngine;

/// <summary>
/// Fills a UICustomWrapContent with count rows: the container's first child is the row template (a blank row is made
/// when there is none), rows are cloned as needed, placed itemSize apart, and OnRenderEvent draws each one; spare rows hide.
/// </summary>
public class UIWrapContentHelper
{
    public delegate void RenderDelegate(GameObject vObj, int nIndex);

    private UICustomWrapContent m_WrapContent;
    private int m_Count;

    public RenderDelegate OnRenderEvent;

    public int Count
    {
        get { return m_Count; }
    }

    public static UIWrapContentHelper Create(UICustomWrapContent vWrapContent)
    {
        UIWrapContentHelper helper = new UIWrapContentHelper();
        helper.m_WrapContent = vWrapContent;
        if (vWrapContent == null)
        {
            LogModule.ErrorLog("UIWrapContentHelper: no UICustomWrapContent");
        }
        return helper;
    }

    /// <summary>Puts the list's scroll view back to its start.</summary>
    public void ResetScroll()
    {
        if (m_WrapContent == null)
        {
            return;
        }
        UIScrollView scrollView = m_WrapContent.GetComponentInParent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    public void Refresh(int nCount)
    {
        m_Count = nCount < 0 ? 0 : nCount;
        if (m_WrapContent == null)
        {
            return;
        }
        Transform root = m_WrapContent.transform;
        if (m_Count > 0 && root.childCount == 0)
        {
            GameObject blank = new GameObject("Item");
            blank.AddComponent<UIPlaceholderMark>();
            blank.transform.SetParent(root, false);
            blank.layer = root.gameObject.layer;
        }
        while (root.childCount < m_Count)
        {
            NGUITools.AddChild(root.gameObject, root.GetChild(0).gameObject);
        }
        for (int i = 0; i < root.childCount; i++)
        {
            GameObject row = root.GetChild(i).gameObject;
            bool bShow = i < m_Count;
            row.SetActive(bShow);
            if (bShow)
            {
                row.transform.localPosition = new Vector3(0f, -m_WrapContent.itemSize * i, 0f);
                if (OnRenderEvent != null)
                {
                    OnRenderEvent(row, i);
                }
            }
        }
    }
}
