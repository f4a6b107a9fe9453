using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The widgets of a prefab that its panel reads by index, as the prefab's author listed them.
/// </summary>
public class AttributeList : MonoBehaviour
{
    public List<GameObject> m_lstGameObj = new List<GameObject>();
    public List<UIButton> m_lstUIButton = new List<UIButton>();
    public List<UILabel> m_lstLabel = new List<UILabel>();
    public List<UISprite> m_lstSprite = new List<UISprite>();
    public List<UITexture> m_lstTexture = new List<UITexture>();
}
