/*
 * Forwards Unity's per-frame Update to whatever delegate is assigned to ActUpdate, and exposes the
 * live component through the static Instance, which Awake sets and OnDestroy clears. The static
 * Is* flags all start true and are shared state for other code to read.
 */
using System;
using UnityEngine;

/// <summary>
/// The scene's behaviour that runs the game logic's Update; the switches turn single parts of the per-frame work off.
/// </summary>
public class UnityPlayerInvoke : MonoBehaviour
{
    public static UnityPlayerInvoke Instance;

    public static bool IsUIUpdate = true;
    public static bool IsRedUpdate = true;
    public static bool IsFrameCheck = true;
    public static bool IsActiveScene = true;
    public static bool IsNetworkTick = true;
    public static bool IsObjUpdate = true;
    public static bool IsEffectManager = true;
    public static bool IsMapAutoPath = true;
    public static bool IsWeatherUpdate = true;
    public static bool IsMissionUpdate = true;
    public static bool IsAutoPath = true;
    public static bool IsProcessInput = true;
    public static bool IsSoundUpdate = true;
    public static bool IsDelaItemDel = true;
    public static bool IsWuhunCheck = true;
    public static bool IsCameraLateUpdate = true;
    public static bool IsPoolUpdate = true;

    public Action ActUpdate;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        // Clears Instance only while it still points here, so destroying an older copy after a
        // newer one's Awake does not wipe the newer registration.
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
}
