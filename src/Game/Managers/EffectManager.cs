using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The effects shown in the scene with the time each one ends; Update destroys those whose time is over.
/// </summary>
public class EffectManager
{
    public static readonly EffectManager Instance = new EffectManager();

    private readonly List<KeyValuePair<GameObject, float>> m_Effects = new List<KeyValuePair<GameObject, float>>();

    /// <summary>Shows the effect prefab at path under parent, named effectname (its group), for duration ms (0 or less: until removed);
    /// onCreated gets the effect, bWorldPositionStays keeps the prefab's world placement when parenting.</summary>
    public GameObject CreateEffect(string path, GameObject parent, int nLayer = 0, string effectname = null, int duration = -1,
        System.Action<GameObject> onCreated = null, bool bWorldPositionStays = false)
    {
        if (string.IsNullOrEmpty(path) || parent == null)
        {
            return null;
        }
        GameObject prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
        {
            LogModule.WarningLog("EffectManager: no effect " + path);
            return null;
        }
        GameObject vEffect = Object.Instantiate(prefab);
        vEffect.name = string.IsNullOrEmpty(effectname) ? prefab.name : effectname;
        vEffect.transform.SetParent(parent.transform, bWorldPositionStays);
        vEffect.layer = nLayer > 0 ? nLayer : parent.layer;
        m_Effects.Add(new KeyValuePair<GameObject, float>(vEffect, duration > 0 ? Time.time + duration / 1000f : 0f));
        AddToGroup(vEffect.name, vEffect);
        if (onCreated != null)
        {
            onCreated(vEffect);
        }
        return vEffect;
    }

    public void Update()
    {
        for (int i = m_Effects.Count - 1; i >= 0; i--)
        {
            GameObject vEffect = m_Effects[i].Key;
            if (vEffect == null || (m_Effects[i].Value > 0f && Time.time >= m_Effects[i].Value))
            {
                if (vEffect != null)
                {
                    Object.Destroy(vEffect);
                }
                m_Effects.RemoveAt(i);
            }
        }
    }

    private readonly Dictionary<string, List<GameObject>> m_Groups = new Dictionary<string, List<GameObject>>();

    // an effect prefab shown under parent (layer: the parent's when negative or 0), kept fDuration seconds (for ever when
    // not positive), in a named group that RemoveByGroupName takes away at once
    public GameObject CreateEffect(string strPath, GameObject parent, int nLayer, string strGroup, float fDuration)
    {
        GameObject prefab = Resources.Load<GameObject>(strPath);
        if (prefab == null || parent == null)
        {
            return null;
        }
        GameObject vEffect = Object.Instantiate(prefab, parent.transform);
        vEffect.name = prefab.name;
        vEffect.layer = nLayer > 0 ? nLayer : parent.layer;
        m_Effects.Add(new KeyValuePair<GameObject, float>(vEffect, fDuration > 0f ? Time.time + fDuration : 0f));
        AddToGroup(strGroup, vEffect);
        return vEffect;
    }

    private void AddToGroup(string strGroup, GameObject vEffect)
    {
        if (string.IsNullOrEmpty(strGroup))
        {
            return;
        }
        List<GameObject> group;
        if (!m_Groups.TryGetValue(strGroup, out group))
        {
            group = new List<GameObject>();
            m_Groups.Add(strGroup, group);
        }
        group.Add(vEffect);
    }

    public int GetGroupCount(string strGroup)
    {
        List<GameObject> group;
        return m_Groups.TryGetValue(strGroup, out group) ? group.FindAll(e => e != null).Count : 0;
    }

    public void RemoveByGroupName(string strGroup)
    {
        List<GameObject> group;
        if (string.IsNullOrEmpty(strGroup) || !m_Groups.TryGetValue(strGroup, out group))
        {
            return;
        }
        m_Groups.Remove(strGroup);
        foreach (GameObject vEffect in group)
        {
            m_Effects.RemoveAll(p => p.Key == vEffect);
            if (vEffect != null)
            {
                Object.Destroy(vEffect);
            }
        }
    }
}
