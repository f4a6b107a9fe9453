using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hotfix component: game logic attached to a GameObject by ComponentFactory (not a MonoBehaviour). A ComponentBridge on
/// the object carries SetActive to OnEnable/OnDisable, drives Update once CreateUpdateTimer asked for it, and runs coroutines.
/// </summary>
public class ComponentBase
{
    private GameObject m_GameObject;
    private bool m_IsInited;
    internal bool m_IsEnabled;
    private int m_UpdateInterval = -1;
    private float m_NextUpdateTime;
    private readonly List<IEnumerator> m_Coroutines = new List<IEnumerator>();

    public bool IsPanel { get; set; }

    // a scene object's component: GameManager updates it every frame through ProcessUpdate
    public bool IsObj { get; set; }

    public bool IsInited
    {
        get { return m_IsInited; }
    }

    public GameObject gameObject
    {
        get { return m_GameObject; }
    }

    public Transform transform
    {
        get { return m_GameObject != null ? m_GameObject.transform : null; }
    }

    public virtual void Awake()
    {
    }

    public virtual void OnEnable()
    {
    }

    public virtual void OnDisable()
    {
    }

    public virtual void OnDestroy()
    {
    }

    public virtual void Update()
    {
    }

    internal void Attach(GameObject go)
    {
        m_GameObject = go;
    }

    // Runs Awake once (the component counts as enabled from then on: the panels call OnEnable from their Awake).
    public void ProcessInit(object param)
    {
        if (m_IsInited)
        {
            return;
        }
        m_IsInited = true;
        m_IsEnabled = true;
        Awake();
    }

    // Runs Awake now if it has not run yet (a page built before it is shown).
    public void ForceInit()
    {
        ProcessInit(null);
    }

    // a blank placeholder object gets its AttributeList when asked, as through GetAttrList
    public T GetComponent<T>()
    {
        if (typeof(T) == typeof(AttributeList))
        {
            return (T)(object)GetAttrList();
        }
        return m_GameObject != null ? m_GameObject.GetComponent<T>() : default(T);
    }

    public AttributeList GetAttrList()
    {
        return UIPlaceholder.GetAttrList(m_GameObject);
    }

    public T CheckAndAddComp<T>(GameObject go, bool bAwake = true, object param = null) where T : ComponentBase
    {
        return ComponentFactory.Inst.CheckAndCreateComponent<T>(go, bAwake, param);
    }

    public void CreateUpdateTimer(UpdateTimerType type)
    {
        m_UpdateInterval = (int)type;
        m_NextUpdateTime = 0f;
    }

    public Coroutine AddAndProcessCoroutine(IEnumerator routine)
    {
        ComponentBridge bridge = ComponentFactory.Inst.GetBridge(m_GameObject);
        if (routine == null || bridge == null || !m_GameObject.activeInHierarchy)
        {
            LogModule.WarningLog("coroutine not started: " + GetType().Name + " is not active");
            return null;
        }
        m_Coroutines.Add(routine);
        return bridge.StartCoroutine(routine);
    }

    public void RemoveCoroutine(IEnumerator routine)
    {
        if (routine == null || !m_Coroutines.Remove(routine))
        {
            return;
        }
        ComponentBridge bridge = ComponentFactory.Inst.GetBridge(m_GameObject);
        if (bridge != null)
        {
            bridge.StopCoroutine(routine);
        }
    }

    public void SetRootObjActive(bool bActive)
    {
        if (m_GameObject != null)
        {
            m_GameObject.SetActive(bActive);
        }
    }

    public static T Instantiate<T>(T original, Transform parent) where T : Object
    {
        return Object.Instantiate(original, parent);
    }

    public void ProcessUpdate()
    {
        if (m_IsInited && m_IsEnabled && m_GameObject != null && m_GameObject.activeInHierarchy)
        {
            Update();
        }
    }

    internal void Tick(float now)
    {
        if (IsObj || m_UpdateInterval < 0 || !m_IsInited || !m_IsEnabled || now < m_NextUpdateTime)
        {
            return;
        }
        m_NextUpdateTime = now + m_UpdateInterval / 1000f;
        Update();
    }

    // Called by the factory when the component leaves its object: disable, destroy, stop its coroutines.
    internal void Release()
    {
        ComponentBridge bridge = ComponentFactory.Inst.GetBridge(m_GameObject);
        if (bridge != null)
        {
            for (int i = 0; i < m_Coroutines.Count; i++)
            {
                bridge.StopCoroutine(m_Coroutines[i]);
            }
        }
        m_Coroutines.Clear();
        m_UpdateInterval = -1;
        if (!m_IsInited)
        {
            return;
        }
        if (m_IsEnabled)
        {
            m_IsEnabled = false;
            OnDisable();
        }
        OnDestroy();
    }
}
