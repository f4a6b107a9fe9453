// Stand-in for NGUI's UITexture: a widget showing a texture (nothing is drawn).
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}
