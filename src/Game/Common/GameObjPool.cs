/*
 * Keeps inactive GameObjects for reuse, keyed by their name, so Get must be given the name the
 * object had when it was recycled. Recycle disables an object and stamps it with Time.time, Get
 * reactivates the newest one, and Update, called by its owner, destroys entries older than
 * KeepSeconds.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pooled scene objects by name; one that stays unused longer than KeepSeconds is destroyed by Update.
/// </summary>
public class GameObjPool
{
    public static readonly GameObjPool Instance = new GameObjPool();

    public float KeepSeconds = 60f;

    private readonly Dictionary<string, List<KeyValuePair<GameObject, float>>> m_Pool = new Dictionary<string, List<KeyValuePair<GameObject, float>>>();

    public void Recycle(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        go.SetActive(false);
        List<KeyValuePair<GameObject, float>> list;
        if (!m_Pool.TryGetValue(go.name, out list))
        {
            list = new List<KeyValuePair<GameObject, float>>();
            m_Pool.Add(go.name, list);
        }
        list.Add(new KeyValuePair<GameObject, float>(go, Time.time));
    }

    public GameObject Get(string name)
    {
        List<KeyValuePair<GameObject, float>> list;
        // Loops because an entry's object may already be destroyed; such entries compare equal to
        // null and are dropped until a live one turns up or the list is empty.
        while (m_Pool.TryGetValue(name, out list) && list.Count > 0)
        {
            GameObject go = list[list.Count - 1].Key;
            list.RemoveAt(list.Count - 1);
            if (go != null)
            {
                go.SetActive(true);
                return go;
            }
        }
        return null;
    }

    public void Update()
    {
        foreach (List<KeyValuePair<GameObject, float>> list in m_Pool.Values)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                // With KeepSeconds at 60, an object recycled at 10 s is destroyed at the first
                // Update after 70 s.
                if (list[i].Key == null || Time.time - list[i].Value > KeepSeconds)
                {
                    if (list[i].Key != null)
                    {
                        Object.Destroy(list[i].Key);
                    }
                    list.RemoveAt(i);
                }
            }
        }
    }
}
