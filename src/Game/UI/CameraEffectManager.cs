/*
 * Keeps one CameraEffectManager, made lazily, and drives two kinds of camera effect. The box blur
 * is the main camera's ImageEffect_BlurBox, added on first use and switched on and off through
 * enabled. The typed effects are only recorded as type-to-parameter-list entries; nothing here
 * renders them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The camera effects: the blurred background of pop windows (ImageEffect_BlurBox on the main camera) and the effects of
/// Tab_CameraEffect that the game shows and hides by type. Lives on the "Prefab/Logic/CameraEffectManager" object.
/// </summary>
public class CameraEffectManager : MonoBehaviour
{
    private static CameraEffectManager s_Instance;

    private readonly Dictionary<int, List<int>> m_ActiveEffects = new Dictionary<int, List<int>>();
    private bool m_IsBlur;

    public static CameraEffectManager instance
    {
        // The getter builds a new GameObject only when no instance exists; Awake then assigns it,
        // and a manager already in a scene overwrites the field the same way.
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new GameObject("CameraEffectManager").AddComponent<CameraEffectManager>();
            }
            return s_Instance;
        }
    }

    public bool IsBlur
    {
        get { return m_IsBlur; }
    }

    private void Awake()
    {
        s_Instance = this;
    }

    public void ShowBoxBlur(int nIterations)
    {
        // The flag is set before the camera check, so IsBlur reads true even when there is no main
        // camera and nothing blurs.
        m_IsBlur = true;
        Camera cam = Camera.main;
        if (cam == null)
        {
            return;
        }
        ImageEffect_BlurBox blur = cam.GetComponent<ImageEffect_BlurBox>();
        if (blur == null)
        {
            blur = cam.gameObject.AddComponent<ImageEffect_BlurBox>();
        }
        blur.Iterations = nIterations;
        blur.enabled = true;
    }

    public void HideBoxBlur()
    {
        m_IsBlur = false;
        Camera cam = Camera.main;
        ImageEffect_BlurBox blur = cam != null ? cam.GetComponent<ImageEffect_BlurBox>() : null;
        if (blur != null)
        {
            blur.enabled = false;
        }
    }

    public void Show(int nType, List<int> paramList)
    {
        // Showing a type again replaces its parameter list instead of adding a second entry.
        m_ActiveEffects[nType] = paramList;
    }

    public void Hide(int nType)
    {
        m_ActiveEffects.Remove(nType);
    }

    public bool IsShowing(int nType)
    {
        return m_ActiveEffects.ContainsKey(nType);
    }
}
