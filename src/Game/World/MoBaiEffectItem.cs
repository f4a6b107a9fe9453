using UnityEngine;

/// <summary>
/// The effect of paying homage to the king: it flies from the player to the king in FLY_TIME seconds, then hides.
/// </summary>
public class MoBaiEffectItem : ComponentBase
{
    private const float FLY_TIME = 1f;

    private Vector3 m_StartPos;
    private Vector3 m_EndPos;
    private float m_fStartTime;

    public void InitEffect(Vector3 vStartPos, Vector3 vEndPos, int nKingObj, int nType)
    {
        m_StartPos = vStartPos;
        m_EndPos = vEndPos;
        m_fStartTime = Time.time;
        gameObject.transform.position = vStartPos;
        gameObject.SetActive(true);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        float t = (Time.time - m_fStartTime) / FLY_TIME;
        gameObject.transform.position = Vector3.Lerp(m_StartPos, m_EndPos, t);
        if (t >= 1f)
        {
            gameObject.SetActive(false);
        }
    }
}
