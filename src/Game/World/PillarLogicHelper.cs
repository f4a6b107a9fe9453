using UnityEngine;

/// <summary>
/// The pillar effect between a caster and its target: its three effect parts, the animated object and both ends, shown once set.
/// </summary>
public class PillarLogicHelper
{
    private GameObject[] m_Effects;
    private GameObject m_AniObj;
    private GameObject m_SelfObj;
    private GameObject m_TargetObj;

    public void Init(GameObject effect1, GameObject effect2, GameObject effect3, GameObject aniObj, GameObject selfObj, GameObject targetObj)
    {
        m_Effects = new GameObject[] { effect1, effect2, effect3 };
        m_AniObj = aniObj;
        m_SelfObj = selfObj;
        m_TargetObj = targetObj;
        for (int i = 0; i < m_Effects.Length; i++)
        {
            if (m_Effects[i] != null)
            {
                m_Effects[i].SetActive(true);
            }
        }
        if (m_AniObj != null)
        {
            m_AniObj.SetActive(m_SelfObj != null && m_TargetObj != null);
        }
    }
}
