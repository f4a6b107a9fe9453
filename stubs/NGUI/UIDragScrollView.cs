// Stand-in for NGUI's UIDragScrollView: hands drags on an item to its scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void OnDrag(Vector2 delta)
    {
        UIScrollView sv = scrollView != null ? scrollView : GetComponentInParent<UIScrollView>();
        if (sv == null || !sv.enabled) return;
        if (sv.disableDragIfFits && !sv.shouldMoveVertically && !sv.shouldMoveHorizontally) return;
        Vector2 d = sv.movement == UIScrollView.Movement.Horizontal ? new Vector2(delta.x, 0f) : sv.movement == UIScrollView.Movement.Vertical ? new Vector2(0f, delta.y) : delta;
        // Moves the content at once by the raw delta, with no momentum afterwards, unlike NGUI.
        sv.transform.localPosition += new Vector3(d.x, d.y, 0f);
        UIPanel p = sv.panel;
        if (p != null) p.clipOffset -= d;
    }
}
