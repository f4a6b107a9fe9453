// Stand-in for NGUI's UIWidget: colour, alpha, size and depth of a UI element (nothing is drawn).
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    [SerializeField] protected Pivot mPivot = Pivot.Center;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public virtual int minWidth { get { return 2; } }
    public virtual int minHeight { get { return 2; } }
    public int width { get { return mWidth; } set { mWidth = Mathf.Max(value, minWidth); } }
    public int height { get { return mHeight; } set { mHeight = Mathf.Max(value, minHeight); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

    public void MarkAsChanged() { }

    // Corners of the widget's rectangle in its own space, from its size and pivot.
    internal Vector4 LocalRect()
    {
        int p = (int)mPivot;
        float px = (p % 3) * 0.5f, py = 1f - (p / 3) * 0.5f;
        float x0 = -px * mWidth, y0 = -py * mHeight;
        return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
    }
}
