using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>The Tab_Effect effects playing on a model, each shown under the model while it plays.</summary>
public class EffectLogic : ComponentBase
{
    private readonly Dictionary<int, GameObject> m_Playing = new Dictionary<int, GameObject>();

    public bool IsPlaying(int nEffectId)
    {
        return m_Playing.ContainsKey(nEffectId);
    }

    public void PlayEffect(int nEffectId)
    {
        if (nEffectId < 0 || m_Playing.ContainsKey(nEffectId))
        {
            return;
        }
        Tab_Effect vEffect = DataInstance<Tab_Effect>.Instance.GetDataById(nEffectId);
        GameObject prefab = vEffect != null ? Resources.Load<GameObject>(vEffect.Path) : null;
        m_Playing.Add(nEffectId, prefab != null ? Object.Instantiate(prefab, transform) : null);
    }

    // bStopAll: every instance of the effect (one per id here)
    public void StopEffect(int nEffectId, bool bStopAll)
    {
        GameObject vEffect;
        if (!m_Playing.TryGetValue(nEffectId, out vEffect))
        {
            return;
        }
        m_Playing.Remove(nEffectId);
        if (vEffect != null)
        {
            Object.Destroy(vEffect);
        }
    }
}
