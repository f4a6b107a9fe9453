using Games.LogicObj;
using UnityEngine;

namespace Games.Func
{
    /// <summary>
    /// The check of the main player's distance for paying homage to the king: runs from Init, once a second, until the main player
    /// leaves the scene or goes farther than MAX_DISTANCE from where it started.
    /// </summary>
    public class CheckDistanceKingMoBai
    {
        private const float CHECK_INTERVAL = 1f;
        private const float MAX_DISTANCE = 10f;

        private bool m_bRunning;
        private float m_fNextCheckTime;
        private Vector3 m_StartPos;

        public void Init()
        {
            Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
            m_bRunning = vMainPlayer != null && vMainPlayer.ObjTransform != null;
            m_StartPos = m_bRunning ? vMainPlayer.ObjTransform.position : Vector3.zero;
            m_fNextCheckTime = Time.time;
        }

        public void Update()
        {
            if (!m_bRunning || Time.time < m_fNextCheckTime)
            {
                return;
            }
            m_fNextCheckTime = Time.time + CHECK_INTERVAL;
            Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
            if (vMainPlayer == null || vMainPlayer.m_IsChangeScene || vMainPlayer.ObjTransform == null
                || Vector3.Distance(vMainPlayer.ObjTransform.position, m_StartPos) > MAX_DISTANCE)
            {
                m_bRunning = false;
            }
        }
    }
}
