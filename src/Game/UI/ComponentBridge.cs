using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The MonoBehaviour that ComponentFactory puts on an object carrying hotfix components: it hands the object's
/// OnEnable/OnDisable (after creation), Update and destruction on to them.
/// </summary>
public class ComponentBridge : MonoBehaviour
{
    private readonly List<ComponentBase> m_Components = new List<ComponentBase>();

    internal List<ComponentBase> Components
    {
        get { return m_Components; }
    }

    private void OnEnable()
    {
        foreach (ComponentBase comp in m_Components.ToArray())
        {
            if (comp.IsInited && !comp.m_IsEnabled)
            {
                comp.m_IsEnabled = true;
                comp.OnEnable();
            }
        }
    }

    private void OnDisable()
    {
        foreach (ComponentBase comp in m_Components.ToArray())
        {
            if (comp.IsInited && comp.m_IsEnabled)
            {
                comp.m_IsEnabled = false;
                comp.OnDisable();
            }
        }
    }

    private void Update()
    {
        float now = Time.time;
        foreach (ComponentBase comp in m_Components.ToArray())
        {
            if (m_Components.Contains(comp))
            {
                comp.Tick(now);
            }
        }
    }

    private void OnDestroy()
    {
        ComponentFactory.Inst.RemoveAllOn(this);
    }
}
