/*
 * Keeps handlers as Delegates in a list per event type. Firing copies that list, then casts each
 * entry to the action shape of the FireEvent overload used; an entry that does not match is logged
 * and skipped. Registering is idempotent per delegate, and unregistering removes one equal entry.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The events between the hotfix and the engine host: handlers register for a GfxEventType with 0 to 2 typed arguments.
/// </summary>
public class GfxEventManager
{
    /// <summary>
    /// The lists keep registration order and stay in the map even when they become empty.
    /// </summary>
    private readonly Dictionary<GfxEventType, List<Delegate>> m_dicEvents = new Dictionary<GfxEventType, List<Delegate>>();

    public void RegisterEvent(GfxEventType eventType, Action handler) { Add(eventType, handler); }
    public void RegisterEvent<T>(GfxEventType eventType, Action<T> handler) { Add(eventType, handler); }
    public void RegisterEvent<T1, T2>(GfxEventType eventType, Action<T1, T2> handler) { Add(eventType, handler); }

    public void UnRegisterEvent(GfxEventType eventType, Action handler) { Remove(eventType, handler); }
    public void UnRegisterEvent<T>(GfxEventType eventType, Action<T> handler) { Remove(eventType, handler); }
    public void UnRegisterEvent<T1, T2>(GfxEventType eventType, Action<T1, T2> handler) { Remove(eventType, handler); }

    public void FireEvent(GfxEventType eventType)
    {
        // Iterating a copy lets handlers register or unregister while an event fires; those
        // changes take effect from the next fire.
        foreach (Delegate d in Listeners(eventType)) Call(eventType, d as Action, a => a());
    }

    public void FireEvent<T>(GfxEventType eventType, T arg)
    {
        // The as cast fails, and Call logs an error, when a listener was registered with other
        // argument types than this fire passes.
        foreach (Delegate d in Listeners(eventType)) Call(eventType, d as Action<T>, a => a(arg));
    }

    public void FireEvent<T1, T2>(GfxEventType eventType, T1 arg1, T2 arg2)
    {
        foreach (Delegate d in Listeners(eventType)) Call(eventType, d as Action<T1, T2>, a => a(arg1, arg2));
    }

    private void Add(GfxEventType eventType, Delegate handler)
    {
        List<Delegate> list;
        if (!m_dicEvents.TryGetValue(eventType, out list))
        {
            list = new List<Delegate>();
            m_dicEvents.Add(eventType, list);
        }
        // Delegate equality compares the method and the target, so registering the same handler
        // twice keeps one entry and fires it once.
        if (!list.Contains(handler))
        {
            list.Add(handler);
        }
    }

    private void Remove(GfxEventType eventType, Delegate handler)
    {
        List<Delegate> list;
        if (m_dicEvents.TryGetValue(eventType, out list))
        {
            // List.Remove drops the first equal entry. An event type or handler that was never
            // registered is ignored.
            list.Remove(handler);
        }
    }

    private List<Delegate> Listeners(GfxEventType eventType)
    {
        List<Delegate> list;
        // Gives an empty list for an event type nobody registered for, so firing it does nothing.
        return m_dicEvents.TryGetValue(eventType, out list) ? new List<Delegate>(list) : new List<Delegate>();
    }

    private static void Call<TAction>(GfxEventType eventType, TAction action, Action<TAction> call) where TAction : Delegate
    {
        if (action == null)
        {
            LogModule.ErrorLog("GfxEventManager: " + eventType + " fired with other arguments than its listener takes");
            return;
        }
        call(action);
    }
}
