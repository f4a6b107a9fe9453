using UnityEngine;

/// <summary>
/// The shadow projectors under the Projector prefab: shown only while the game's shadow setting is on.
/// </summary>
public class ProjectorManager : MonoBehaviour
{
    private static ProjectorManager s_Instance;

    // hidden while the camera moves to a role of the role selection
    private bool m_bHideByMove;

    public static ProjectorManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new GameObject("Projector").AddComponent<ProjectorManager>();
            }
            return s_Instance;
        }
    }

    public bool IsHiddenByMove
    {
        get { return m_bHideByMove; }
    }

    void Awake()
    {
        s_Instance = this;
    }

    public void HideShadowByMove()
    {
        m_bHideByMove = true;
    }

    public void ResetShadowPos()
    {
        m_bHideByMove = false;
        transform.localPosition = Vector3.zero;
    }

    void LateUpdate()
    {
        bool bShow = !m_bHideByMove && GameManager.gameManager != null && GameManager.gameManager.ShowShadowProjector;
        foreach (Transform vChild in transform)
        {
            if (vChild.gameObject.activeSelf != bShow)
            {
                vChild.gameObject.SetActive(bShow);
            }
        }
    }
}
