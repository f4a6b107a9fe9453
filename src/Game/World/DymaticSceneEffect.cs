using UnityEngine;

/// <summary>
/// A scene effect shown from a server message (boss effects, the ChiJi safe zone), by its Tab_DymaticSceneEffect id,
/// with the boss part under its "BossRoot" child.
/// </summary>
public class DymaticSceneEffect
{
    private readonly int m_TabId;
    private GameObject m_Effect;
    private bool m_bDefaultShow;

    public DymaticSceneEffect(int nTabId, GameObject vEffect)
    {
        m_TabId = nTabId;
        m_Effect = vEffect;
        m_bDefaultShow = vEffect != null && vEffect.activeSelf;
    }

    public int GetTabId()
    {
        return m_TabId;
    }

    public void SetDefaultShow(bool bShow)
    {
        m_bDefaultShow = bShow;
    }

    public void ResetBossRoot(bool bShow)
    {
        Transform vBossRoot = m_Effect != null ? m_Effect.transform.Find("BossRoot") : null;
        if (vBossRoot != null)
        {
            vBossRoot.gameObject.SetActive(bShow);
        }
    }

    public void RemoveEffect()
    {
        m_bDefaultShow = false;
        ResetBossRoot(false);
    }

    // the ChiJi safe zone is shown again, its boss part hidden
    public void UpdateChiJiEffectAnQuanQu()
    {
        m_bDefaultShow = true;
        ResetBossRoot(false);
    }

    // keeps the effect shown or hidden as set; drops it once destroyed
    public void MyUpdate()
    {
        if (m_Effect == null)
        {
            m_Effect = null;
            return;
        }
        if (m_Effect.activeSelf != m_bDefaultShow)
        {
            m_Effect.SetActive(m_bDefaultShow);
        }
    }
}
