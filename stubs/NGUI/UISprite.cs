// Stand-in for NGUI's UISprite: a sprite named in an atlas (nothing is drawn).
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? ""; } }
    public UISpriteData GetAtlasSprite() { return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null; }

    // Sliced sprites cannot shrink below their borders.
    public override int minWidth
    {
        get
        {
            UISpriteData sp = GetAtlasSprite();
            // NGUI applies this to Advanced sprites too.
            return sp != null && mType == Type.Sliced ? Mathf.Max(2, sp.borderLeft + sp.borderRight) : base.minWidth;
        }
    }
}
