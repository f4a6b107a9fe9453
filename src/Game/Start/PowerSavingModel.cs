using UnityEngine;

/// <summary>
/// Power saving: after SceneWaitTime seconds without a touch, a key or a click the frame rate drops; any input restores it.
/// </summary>
public class PowerSavingModel : MonoBehaviour
{
    public const int SavingFrameRate = 15;

    // seconds without input before saving starts (from the scene's row); 0 or less: never
    public int SceneWaitTime;

    public bool IsSaving { get; private set; }

    private float m_LastInputTime;
    private int m_FrameRate;

    void Update()
    {
        if (Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Escape))
        {
            m_LastInputTime = Time.unscaledTime;
            if (IsSaving)
            {
                IsSaving = false;
                Application.targetFrameRate = m_FrameRate;
            }
            return;
        }
        if (!IsSaving && SceneWaitTime > 0 && Time.unscaledTime - m_LastInputTime > SceneWaitTime)
        {
            IsSaving = true;
            m_FrameRate = Application.targetFrameRate;
            Application.targetFrameRate = SavingFrameRate;
        }
    }
}
