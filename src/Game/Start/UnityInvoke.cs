/*
 * Hands Unity's frame and lifecycle messages to delegates the hotfix assigns, each skipped while
 * unset. Awake publishes the instance and also subscribes OnApplicationQuit to
 * Application.quitting, so a quit can arrive both as that event and as Unity's own message; a flag
 * lets the quit delegate run once.
 */
using System;
using UnityEngine;

/// <summary>
/// The scene's behaviour that hands Unity's UI-side messages (Update, LateUpdate, quit, pause) to the hotfix.
/// </summary>
public class UnityInvoke : MonoBehaviour
{
    public static UnityInvoke Instance;

    public Action ActUpdate;
    public Action ActLateUpdate;
    public Action ActOnApplicationQuit;
    public Action<bool> ActOnApplicationPause;

    private bool quitInvoked;

    void Awake()
    {
        Instance = this;
        Application.quitting += OnApplicationQuit;
    }

    void OnDestroy()
    {
        // Unsubscribes so the static event does not keep calling a destroyed behaviour.
        Application.quitting -= OnApplicationQuit;
        // Clears the static only while it still points here, so a newer instance's Awake is not
        // undone.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    void Update()
    {
        if (ActUpdate != null)
        {
            ActUpdate();
        }
    }

    void LateUpdate()
    {
        if (ActLateUpdate != null)
        {
            ActLateUpdate();
        }
    }

    void OnApplicationQuit()
    {
        if (quitInvoked)
        {
            return;
        }
        quitInvoked = true;
        if (ActOnApplicationQuit != null)
        {
            ActOnApplicationQuit();
        }
    }

    void OnApplicationPause(bool paused)
    {
        if (ActOnApplicationPause != null)
        {
            ActOnApplicationPause(paused);
        }
    }
}
