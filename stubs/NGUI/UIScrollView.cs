// Stand-in for NGUI's UIScrollView: scrolls its panel over the content; bounds come from the widgets under it.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public Movement movement = Movement.Horizontal;
    public bool disableDragIfFits;

    Vector3 mStartPos;
    Vector2 mStartOffset;
    bool mStarted;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    void Awake() { Remember(); }

    void Remember()
    {
        if (mStarted || panel == null) return;
        mStarted = true;
        mStartPos = transform.localPosition;
        mStartOffset = panel.clipOffset;
    }

    public bool shouldMoveVertically { get { Vector4 b = ContentBounds(); return b.w - b.y > panel.finalClipRegion.w; } }
    public bool shouldMoveHorizontally { get { Vector4 b = ContentBounds(); return b.z - b.x > panel.finalClipRegion.z; } }

    // Back to where the content started.
    public void ResetPosition()
    {
        Remember();
        if (panel == null) return;
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
        transform.localPosition = mStartPos;
        panel.clipOffset = mStartOffset;
    }

    // Moves the content back inside the view when it has been dragged past its edges.
    public bool RestrictWithinBounds(bool instant)
    {
        UIPanel p = panel;
        if (p == null) return false;
        Vector4 b = ContentBounds(), clip = p.finalClipRegion;
        float cx0 = clip.x - clip.z / 2f, cx1 = clip.x + clip.z / 2f, cy0 = clip.y - clip.w / 2f, cy1 = clip.y + clip.w / 2f;
        float dx = movement == Movement.Vertical ? 0f : Constrain(b.x, b.z, cx0, cx1);
        float dy = movement == Movement.Horizontal ? 0f : -Constrain(-b.w, -b.y, -cy1, -cy0);
        if (Mathf.Abs(dx) < 0.001f && Mathf.Abs(dy) < 0.001f) return false;
        Vector3 target = transform.localPosition + new Vector3(dx, dy, 0f);
        if (instant)
        {
            transform.localPosition = target;
            p.clipOffset -= new Vector2(dx, dy);
        }
        else SpringPanel.Begin(gameObject, target, 13f);
        return true;
    }

    // How far content [c0,c1] must move to sit inside view [v0,v1], start edge first.
    static float Constrain(float c0, float c1, float v0, float v1)
    {
        if (c1 - c0 <= v1 - v0) return c0 < v0 ? v0 - c0 : c1 > v1 ? v1 - c1 : 0f;
        return c0 > v0 ? v0 - c0 : c1 < v1 ? v1 - c1 : 0f;
    }

    // x0, y0, x1, y1 of the active widgets below, in this object's space (moved by where the panel now sits).
    Vector4 ContentBounds()
    {
        bool any = false;
        float x0 = 0f, y0 = 0f, x1 = 0f, y1 = 0f;
        foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
        {
            Vector4 r = w.LocalRect();
            foreach (Vector3 corner in new[] { new Vector3(r.x, r.y), new Vector3(r.z, r.w) })
            {
                Vector3 p = transform.InverseTransformPoint(w.transform.TransformPoint(corner));
                if (!any) { x0 = x1 = p.x; y0 = y1 = p.y; any = true; }
                x0 = Mathf.Min(x0, p.x); x1 = Mathf.Max(x1, p.x); y0 = Mathf.Min(y0, p.y); y1 = Mathf.Max(y1, p.y);
            }
        }
        return new Vector4(x0, y0, x1, y1);
    }
}
