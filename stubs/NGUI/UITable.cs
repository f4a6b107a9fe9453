// Stand-in for NGUI's UITable: Reposition lays the active children out in rows and columns sized by their widgets.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public enum Sorting { None, Alphabetic, Custom }

    public int columns;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
    public System.Comparison<Transform> onCustomSort;

    public bool repositionNow { get; set; }

    void Start() { Reposition(); }

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    // Each child takes the size of the widgets on it (their largest width and height); columns 0 puts all in one row.
    public void Reposition()
    {
        List<Transform> list = GetChildList();
        int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
        var colWidth = new float[cols];
        var rowHeight = new float[(list.Count + cols - 1) / cols];
        var sizes = new Vector2[list.Count];
        for (int i = 0; i < list.Count; i++)
        {
            // Only widgets on the child itself are measured here. NGUI's UITable measures the
            // bounds of every widget under each child, so widgets nested deeper add nothing to a
            // column width or row height in this stub.
            foreach (UIWidget w in list[i].GetComponents<UIWidget>()) sizes[i] = new Vector2(Mathf.Max(sizes[i].x, w.width), Mathf.Max(sizes[i].y, w.height));
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], sizes[i].x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], sizes[i].y);
        }
        for (int i = 0; i < list.Count; i++)
        {
            float x = padding.x, y = -padding.y;
            for (int c = 0; c < i % cols; c++) x += colWidth[c] + padding.x * 2f;
            for (int r = 0; r < i / cols; r++) y -= rowHeight[r] + padding.y * 2f;
            list[i].localPosition = new Vector3(x, y, list[i].localPosition.z);
        }
    }
}
