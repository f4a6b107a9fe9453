// Stand-in for NGUI's UIPanel: alpha, depth, sorting and the clipping region that scroll views move (nothing is drawn).
using UnityEngine;

public class UIPanel : UIRect
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }

    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] Vector2 mClipOffset;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Clipping mClipping = Clipping.None;

    public string sortingLayerName { get; set; } = "Default";
    public int sortingOrder;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Clipping clipping { get { return mClipping; } set { mClipping = value; } }
    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; if (mClipping == Clipping.None) mClipping = Clipping.SoftClip; } }

    // The visible region: the base region moved by the clip offset (the screen when not clipping), in the panel's space.
    public Vector4 finalClipRegion
    {
        get
        {
            if (mClipping == Clipping.None)
            {
                Vector2 s = GetViewSize();
                return new Vector4(0f, 0f, s.x, s.y);
            }
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }
    public float width { get { return GetViewSize().x; } }
    public float height { get { return GetViewSize().y; } }

    public Vector2 GetViewSize()
    {
        if (mClipping != Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
        UIRoot root = UIRoot.list.Count > 0 ? UIRoot.list[0] : null;
        float h = root != null ? root.activeHeight : Screen.height;
        return new Vector2(h * Screen.width / Screen.height, h);
    }
}
