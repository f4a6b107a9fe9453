using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bridge between the hotfix and the engine host: the host's managers and switches, the texts the CDN gave
/// (server lists, notices, maintenance) and the events between the two sides.
/// </summary>
public class GfxLogicBrige
{
    public static readonly GfxLogicBrige Instance = new GfxLogicBrige();

    public static readonly GfxEventManager GfxEventManager = new GfxEventManager();

    private GameFramework.AssetBundleManager m_ABManager;
    private List<Type> m_HotfixTypes;

    public CameraEffectManager CameraEffectManager;

    // what the CDN gave; the start reads each once and clears it
    public string TxtServerList;
    public string TxtSecServerList;
    public string TxtNoticeList;
    public string TxtMaintainInfo;

    // a build for the store review; then a server 888 in the list switches the connection to TCP
    public bool IsTiShen;
    public bool UseTcp;

    public bool IsDynamicBone;
    public bool IsAutocombat;
    public int CurSceneId;
    public float ButtonSoundVolume = 1f;
    public Func<float> GetSoundVolume;

    // the app version and, as the fourth part, the version of the hotfix resources
    public string GameVersion = Application.version + ".0";

    public GameFramework.AssetBundleManager ABManager
    {
        get
        {
            if (m_ABManager == null)
            {
                m_ABManager = new GameFramework.AssetBundleManager();
            }
            return m_ABManager;
        }
    }

    // the store-review build's own servers are in use
    public bool IsTiShenFu()
    {
        return IsTiShen;
    }

    /// <summary>The host events the SDK answers fire, named as the account settings use them.</summary>
    public static class GfxEventType
    {
        public const global::GfxEventType SwitchAccountSuccess = global::GfxEventType.SwitchAccountSuccess;
    }

    public bool IsTishenAndIOS()
    {
        return IsTiShen && EnvUtils.IsUNITY_IOS();
    }

    public void SetIsDynamicBone(bool isDynamicBone)
    {
        IsDynamicBone = isDynamicBone;
    }

    public string GetClientVersion()
    {
        return GameVersion;
    }

    // the types of the hotfix assembly, kept until ResetAppDomin
    public List<Type> GetHotfixTypes()
    {
        if (m_HotfixTypes == null)
        {
            m_HotfixTypes = new List<Type>(typeof(GfxLogicBrige).Assembly.GetTypes());
        }
        return m_HotfixTypes;
    }

    // drops what was kept of the hotfix assembly for the start
    public void ResetAppDomin()
    {
        m_HotfixTypes = null;
    }
}
