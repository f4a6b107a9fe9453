/*
 * Keeps one delegate list per EEventType. Every RegisterEvent overload goes through Add and every
 * UnRegisterEvent overload through Remove. Each FireEvent overload takes a snapshot of the
 * listeners, then calls only those whose delegate type fits its arguments and logs an error for
 * the rest. An event survives Clear only if AddResidentEventList named it before Clear runs.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The UI's events: panels register for an EEventType with 0 to 4 typed arguments and the data side fires it.
/// Resident events keep their listeners when the rest are cleared.
/// </summary>
public class CEventManager
{
    /// <summary>
    /// The one shared instance; all listener state lives in its two collections.
    /// </summary>
    public static readonly CEventManager Instance = new CEventManager();

    /// <summary>
    /// Add creates a list on the first registration of an event, and Remove leaves an emptied list
    /// in place.
    /// </summary>
    private readonly Dictionary<EEventType, List<Delegate>> m_dicEvents = new Dictionary<EEventType, List<Delegate>>();
    /// <summary>
    /// Nothing removes from this set, so a resident event stays resident for the instance's life.
    /// </summary>
    private readonly HashSet<EEventType> m_ResidentEvents = new HashSet<EEventType>();

    public void AddResidentEventList(EEventType eventType)
    {
        m_ResidentEvents.Add(eventType);
    }

    /// <summary>Drops the listeners of every event that is not resident.</summary>
    public void Clear()
    {
        // The keys are copied first because removing entries while enumerating the dictionary's
        // own key collection would throw.
        List<EEventType> keys = new List<EEventType>(m_dicEvents.Keys);
        foreach (EEventType key in keys)
        {
            if (!m_ResidentEvents.Contains(key))
            {
                m_dicEvents.Remove(key);
            }
        }
    }

    public void RegisterEvent(EEventType eventType, Action handler) { Add(eventType, handler); }
    public void RegisterEvent<T>(EEventType eventType, Action<T> handler) { Add(eventType, handler); }
    public void RegisterEvent<T1, T2>(EEventType eventType, Action<T1, T2> handler) { Add(eventType, handler); }
    public void RegisterEvent<T1, T2, T3>(EEventType eventType, Action<T1, T2, T3> handler) { Add(eventType, handler); }
    public void RegisterEvent<T1, T2, T3, T4>(EEventType eventType, Action<T1, T2, T3, T4> handler) { Add(eventType, handler); }

    public void UnRegisterEvent(EEventType eventType, Action handler) { Remove(eventType, handler); }
    public void UnRegisterEvent<T>(EEventType eventType, Action<T> handler) { Remove(eventType, handler); }
    public void UnRegisterEvent<T1, T2>(EEventType eventType, Action<T1, T2> handler) { Remove(eventType, handler); }
    public void UnRegisterEvent<T1, T2, T3>(EEventType eventType, Action<T1, T2, T3> handler) { Remove(eventType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4>(EEventType eventType, Action<T1, T2, T3, T4> handler) { Remove(eventType, handler); }

    public void FireEvent(EEventType eventType)
    {
        // A listener registered with arguments is not an Action, so Invoke logs it and skips it,
        // and the other listeners still run.
        foreach (Delegate d in Listeners(eventType)) Invoke<Action>(eventType, d, a => a());
    }

    /// <summary>Fires with an untyped argument (null for none): no-argument listeners are called without it, one-argument listeners that take it with it.</summary>
    public void FireEvent(EEventType eventType, object arg)
    {
        foreach (Delegate d in Listeners(eventType))
        {
            Action action = d as Action;
            if (action != null)
            {
                action();
                continue;
            }
            // Reads the parameter list of the delegate type's Invoke method, e.g. one parameter of
            // type int for an Action<int>.
            System.Reflection.ParameterInfo[] ps = d.GetType().GetMethod("Invoke").GetParameters();
            // With a null arg, an Action<string> listener is called with null but an Action<int>
            // one is logged, since int is a value type. An Action<object> listener fired with 5 is
            // called. A two-parameter listener is always logged.
            if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg)))
            {
                d.DynamicInvoke(arg);
            }
            else
            {
                LogModule.ErrorLog("CEventManager: " + eventType + " fired with other arguments than its listener " + d.Method.Name + " takes");
            }
        }
    }

    public void FireEvent<T>(EEventType eventType, T arg)
    {
        foreach (Delegate d in Listeners(eventType)) Invoke<Action<T>>(eventType, d, a => a(arg));
    }

    public void FireEvent<T1, T2>(EEventType eventType, T1 arg1, T2 arg2)
    {
        foreach (Delegate d in Listeners(eventType)) Invoke<Action<T1, T2>>(eventType, d, a => a(arg1, arg2));
    }

    public void FireEvent<T1, T2, T3>(EEventType eventType, T1 arg1, T2 arg2, T3 arg3)
    {
        foreach (Delegate d in Listeners(eventType)) Invoke<Action<T1, T2, T3>>(eventType, d, a => a(arg1, arg2, arg3));
    }

    public void FireEvent<T1, T2, T3, T4>(EEventType eventType, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
    {
        foreach (Delegate d in Listeners(eventType)) Invoke<Action<T1, T2, T3, T4>>(eventType, d, a => a(arg1, arg2, arg3, arg4));
    }

    private void Add(EEventType eventType, Delegate handler)
    {
        List<Delegate> list;
        if (!m_dicEvents.TryGetValue(eventType, out list))
        {
            list = new List<Delegate>();
            m_dicEvents.Add(eventType, list);
        }
        // Delegates compare equal when they have the same method and target, so the same method of
        // the same object registered twice is kept once and runs once per fire.
        if (!list.Contains(handler))
        {
            list.Add(handler);
        }
    }

    private void Remove(EEventType eventType, Delegate handler)
    {
        List<Delegate> list;
        if (m_dicEvents.TryGetValue(eventType, out list))
        {
            // Unregistering an unknown handler or event does nothing.
            list.Remove(handler);
        }
    }

    // a copy, so that a listener may register or unregister while the event runs
    private List<Delegate> Listeners(EEventType eventType)
    {
        List<Delegate> list;
        // Because of the copy, a listener added while the event runs is not called until the next
        // fire, and one removed during it is still called this time.
        return m_dicEvents.TryGetValue(eventType, out list) ? new List<Delegate>(list) : new List<Delegate>();
    }

    /// <summary>
    /// The cast needs the exact delegate type. Firing FireEvent&lt;long&gt; at an Action&lt;int&gt;
    /// listener is logged, not converted. A call with a typed argument such as an int binds to the
    /// generic overload rather than the object one, so T is the argument's static type.
    /// </summary>
    private static void Invoke<TAction>(EEventType eventType, Delegate d, Action<TAction> call) where TAction : Delegate
    {
        TAction action = d as TAction;
        if (action == null)
        {
            LogModule.ErrorLog("CEventManager: " + eventType + " fired with other arguments than its listener " + d.Method.Name + " takes");
            return;
        }
        call(action);
    }
}
