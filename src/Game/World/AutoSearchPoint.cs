using UnityEngine;

/// <summary>A destination of the auto pathing: a scene and a point on its ground (x, z).</summary>
public class AutoSearchPoint
{
    public int m_nSceneID;
    public float m_fPosX;
    public float m_fPosZ;

    public AutoSearchPoint(int nSceneId, float fPosX, float fPosZ)
    {
        m_nSceneID = nSceneId;
        m_fPosX = fPosX;
        m_fPosZ = fPosZ;
    }

    public AutoSearchPoint(int nSceneId, Vector3 vPos) : this(nSceneId, vPos.x, vPos.z)
    {
    }

    public int SceneID
    {
        get { return m_nSceneID; }
    }

    public Vector3 Position
    {
        get { return new Vector3(m_fPosX, 0f, m_fPosZ); }
    }
}
