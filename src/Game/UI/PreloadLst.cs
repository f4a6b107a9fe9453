using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The preloaded public atlases ("UI/PreloadLst"): item, skill, title and main-UI icon atlases that UIManager.InitAtlas takes.
/// </summary>
public class PreloadLst : MonoBehaviour
{
    public List<GameObject> m_lstItemIcon = new List<GameObject>();
    public List<GameObject> m_lstSkillIcon = new List<GameObject>();
    public List<GameObject> m_lstTitleIcon = new List<GameObject>();
    public List<GameObject> m_lstMainUI = new List<GameObject>();
}
