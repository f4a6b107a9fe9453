using Games.LogicObj;

/// <summary>
/// The auto pathing of the main player: it stops when the main player is gone or the scene changes.
/// </summary>
public class AutoSearch
{
    public bool IsAutoSearching { get; set; }

    public void Update()
    {
        if (!IsAutoSearching)
        {
            return;
        }
        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        if (vMainPlayer == null || vMainPlayer.m_IsChangeScene)
        {
            IsAutoSearching = false;
            return;
        }
        CheckArrive(vMainPlayer);
    }

    public delegate void AutoSearchEndDelegate(params object[] args);

    private AutoSearchPoint m_EndPoint;
    private float m_fStopRange;
    private AutoSearchEndDelegate m_OnEnd;
    private object[] m_EndArgs;

    /// <summary>The destination of the running search (null when none).</summary>
    public AutoSearchPoint EndPoint
    {
        get { return IsAutoSearching ? m_EndPoint : null; }
    }

    // Starts pathing the main player to the point; onEnd runs with args once it is within fStopRange of it.
    public bool BuildPath(AutoSearchPoint point, bool bAutoFight, bool bShowPath, float fStopRange, AutoSearchEndDelegate onEnd, params object[] args)
    {
        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        if (point == null || vMainPlayer == null || !vMainPlayer.IsCanOperate_Move())
        {
            return false;
        }
        m_EndPoint = point;
        m_fStopRange = fStopRange > 0f ? fStopRange : 1f;
        m_OnEnd = onEnd;
        m_EndArgs = args;
        IsAutoSearching = true;
        return true;
    }

    private void CheckArrive(Obj_MainPlayer vMainPlayer)
    {
        if (m_EndPoint == null || vMainPlayer.gameObject == null || GameManager.gameManager.RunningScene != m_EndPoint.SceneID)
        {
            return;
        }
        UnityEngine.Vector3 vPos = vMainPlayer.gameObject.transform.position;
        float dx = vPos.x - m_EndPoint.m_fPosX;
        float dz = vPos.z - m_EndPoint.m_fPosZ;
        if (dx * dx + dz * dz > m_fStopRange * m_fStopRange)
        {
            return;
        }
        IsAutoSearching = false;
        AutoSearchEndDelegate onEnd = m_OnEnd;
        m_OnEnd = null;
        m_EndPoint = null;
        if (onEnd != null)
        {
            onEnd(m_EndArgs);
        }
    }
}
