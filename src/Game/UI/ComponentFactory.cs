using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates, finds and removes the hotfix components (ComponentBase) of GameObjects; each object's components live on its ComponentBridge.
/// </summary>
public class ComponentFactory
{
    public static readonly ComponentFactory Inst = new ComponentFactory();

    private readonly List<ComponentBridge> m_Bridges = new List<ComponentBridge>();

    private ComponentFactory()
    {
        UIPlaceholder.Install();
    }

    public T CheckAndCreateComponent<T>(GameObject go, bool bAwake = true, object param = null) where T : ComponentBase
    {
        return CheckAndCreateComponent(go, typeof(T), bAwake, param) as T;
    }

    // The component of that type on the object, made (and, with bAwake, initialized: Awake runs) when it has none.
    public ComponentBase CheckAndCreateComponent(GameObject go, Type type, bool bAwake = true, object param = null)
    {
        if (go == null || type == null || !typeof(ComponentBase).IsAssignableFrom(type))
        {
            LogModule.ErrorLog("CheckAndCreateComponent: no object or not a component type " + type);
            return null;
        }
        ComponentBase comp = Find(go, type);
        if (comp != null)
        {
            return comp;
        }
        comp = (ComponentBase)Activator.CreateInstance(type);
        // a blank object carries its AttributeList before the component reads it (through transform.GetComponent too)
        UIPlaceholder.GetAttrList(go);
        comp.Attach(go);
        ComponentBridge bridge = go.GetComponent<ComponentBridge>();
        if (bridge == null)
        {
            bridge = go.AddComponent<ComponentBridge>();
        }
        if (!m_Bridges.Contains(bridge))
        {
            m_Bridges.Add(bridge);
        }
        bridge.Components.Add(comp);
        if (bAwake)
        {
            comp.ProcessInit(param);
        }
        return comp;
    }

    // The component of type T on the object (of exactType when one is given).
    public T GetComponent<T>(GameObject go, Type exactType = null) where T : ComponentBase
    {
        return Find(go, exactType ?? typeof(T)) as T;
    }

    public void RemoveComponent(GameObject go, Type type)
    {
        ComponentBase comp = Find(go, type);
        while (comp != null)
        {
            RemoveComponent(comp);
            comp = Find(go, type);
        }
    }

    public void RemoveComponent(ComponentBase comp)
    {
        if (comp == null)
        {
            return;
        }
        Remove(GetBridge(comp.gameObject), comp);
    }

    // Removes the T components of the object and of everything under it.
    public void DestroyChildren<T>(GameObject go) where T : ComponentBase
    {
        if (go == null)
        {
            return;
        }
        foreach (ComponentBridge bridge in go.GetComponentsInChildren<ComponentBridge>(true))
        {
            foreach (ComponentBase comp in bridge.Components.ToArray())
            {
                if (comp is T)
                {
                    RemoveComponent(comp);
                }
            }
        }
    }

    public void RemoveAll()
    {
        foreach (ComponentBridge bridge in m_Bridges.ToArray())
        {
            RemoveAllOn(bridge);
        }
        m_Bridges.Clear();
    }

    internal void RemoveAllOn(ComponentBridge bridge)
    {
        foreach (ComponentBase comp in bridge.Components.ToArray())
        {
            Remove(bridge, comp);
        }
        m_Bridges.Remove(bridge);
    }

    private void Remove(ComponentBridge bridge, ComponentBase comp)
    {
        if (bridge != null && bridge.Components.Remove(comp))
        {
            comp.Release();
        }
    }

    internal ComponentBridge GetBridge(GameObject go)
    {
        return go == null ? null : go.GetComponent<ComponentBridge>();
    }

    private ComponentBase Find(GameObject go, Type type)
    {
        ComponentBridge bridge = GetBridge(go);
        if (bridge == null || type == null)
        {
            return null;
        }
        foreach (ComponentBase comp in bridge.Components)
        {
            if (type.IsInstanceOfType(comp))
            {
                return comp;
            }
        }
        return null;
    }
}
