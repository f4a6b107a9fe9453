using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// Sound effects by Tab_Sounds id: the same sound is not stacked within a short interval; each one asked for is handed
/// to the engine's loader as a SoundLoadtask on the next update, and the engine plays it at GetSoundVolume.
/// </summary>
public class SoundManager
{
    private const string VOLUME_KEY = "SoundEffectVolume";
    private const float SAME_SOUND_INTERVAL = 0.1f;

    private float m_SoundVolume = 1f;
    private readonly Dictionary<int, float> m_LastPlayTime = new Dictionary<int, float>();
    private readonly List<string> m_PendingSounds = new List<string>();

    public void Awake()
    {
        m_SoundVolume = Mathf.Clamp01(PlayerPrefs.GetFloat(VOLUME_KEY, 1f));
        m_LastPlayTime.Clear();
        m_PendingSounds.Clear();
    }

    public float GetSoundVolume()
    {
        return m_SoundVolume;
    }

    public void PlaySoundEffect(int nSoundId, float fVolumeScale = 1f)
    {
        if (m_SoundVolume * fVolumeScale <= 0f)
        {
            return;
        }
        float fLast;
        if (m_LastPlayTime.TryGetValue(nSoundId, out fLast) && Time.time - fLast < SAME_SOUND_INTERVAL)
        {
            return;
        }
        Tab_Sounds vSound = DataInstance<Tab_Sounds>.Instance.GetDataById(nSoundId);
        if (vSound == null || string.IsNullOrEmpty(vSound.FullPathName))
        {
            LogModule.DebugLog("sound not found: " + nSoundId);
            return;
        }
        m_LastPlayTime[nSoundId] = Time.time;
        m_PendingSounds.Add(vSound.FullPathName);
    }

    // the scene's music stops, and the sounds still waiting to be loaded are dropped with it
    public void StopBGM()
    {
        m_PendingSounds.Clear();
    }

    public void FixedUpdate()
    {
        if (m_PendingSounds.Count == 0)
        {
            return;
        }
        for (int i = 0; i < m_PendingSounds.Count; i++)
        {
            GfxLogicBrige.Instance.ABManager.AddLoadTask(new SoundLoadtask(m_PendingSounds[i]));
        }
        m_PendingSounds.Clear();
    }
}
