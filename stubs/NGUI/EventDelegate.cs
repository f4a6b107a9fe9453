// Stand-in for NGUI's EventDelegate: a callback kept in a list (onClick, onChange, onFinished), run by Execute; with the project's CallbackWithGO form that passes a GameObject.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();
    public delegate void CallbackWithGO(GameObject go);

    Callback mCallback;
    CallbackWithGO mCallbackWithGO;
    GameObject mParameter;

    public bool oneShot;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(CallbackWithGO call, GameObject go) { mCallbackWithGO = call; mParameter = go; }

    public bool isValid { get { return mCallback != null || mCallbackWithGO != null; } }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (mCallbackWithGO != null) { mCallbackWithGO(mParameter); return true; }
        return false;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null) { i++; continue; }
            // An exception thrown by a callback leaves this loop and skips the rest of the list;
            // NGUI catches and logs it, then runs the remaining delegates.
            del.Execute();
            if (i >= list.Count) break;
            if (list[i] != del) continue;   // the callback changed the list
            if (del.oneShot) { list.RemoveAt(i); continue; }
            i++;
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list) if (d != null && d.Equals(callback)) return d;
        var ed = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(ed);
        return ed;
    }
    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev.oneShot); }
    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        foreach (EventDelegate d in list) if (d != null && d.Equals(ev)) return;
        list.Add(new EventDelegate { mCallback = ev.mCallback, mCallbackWithGO = ev.mCallbackWithGO, mParameter = ev.mParameter, oneShot = oneShot });
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        var ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; i++) if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        return false;
    }

    public override bool Equals(object obj)
    {
        // Null never matches here, whereas NGUI's Equals counts null as equal to a delegate that
        // is not valid.
        if (obj is Callback c) return mCallback != null && mCallback.Equals(c);
        if (obj is EventDelegate e) return Equals(mCallback, e.mCallback) && Equals(mCallbackWithGO, e.mCallbackWithGO) && mParameter == e.mParameter;
        return false;
    }
    public override int GetHashCode() { return mCallback != null ? mCallback.GetHashCode() : mCallbackWithGO != null ? mCallbackWithGO.GetHashCode() : 0; }
    public override string ToString() { Delegate d = (Delegate)mCallback ?? mCallbackWithGO; return d == null ? "[delegate]" : d.Method.DeclaringType?.Name + "/" + d.Method.Name; }
}
