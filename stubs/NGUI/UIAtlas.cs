// Stand-in for NGUI's UIAtlas: the list of sprites an atlas holds. An atlas without a sprite list is art that is absent here (a placeholder), and answers every name with a blank sprite.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData s in spriteList) if (s.name == name) return s;
        // NGUI gives null even when the sprite list is empty.
        return spriteList.Count == 0 ? new UISpriteData { name = name } : null;
    }
}

[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x, y, width, height;
    public int borderLeft, borderRight, borderTop, borderBottom;
}
