using Shark;
using UnityEngine;

/// <summary>Plays a model's animations by Tab_Animation id on its Animation, keeping the row of the one playing.</summary>
public class AnimationLogic
{
    public Tab_Animation m_curAnimData;

    public Animation Animation { get; set; }

    // the sound of the animation playing (-1 none)
    public int PlayingSoundId { get; private set; } = -1;

    public int CurAnimId
    {
        get { return m_curAnimData != null ? m_curAnimData.Id : -1; }
    }

    public bool Play(int nAnimId)
    {
        Tab_Animation vAnim = DataInstance<Tab_Animation>.Instance.GetDataById(nAnimId);
        if (vAnim == null)
        {
            return false;
        }
        m_curAnimData = vAnim;
        if (Animation != null)
        {
            Animation.Play(vAnim.AinmName);
        }
        PlayingSoundId = vAnim.SoundID > 0 ? vAnim.SoundID : -1;
        if (PlayingSoundId > 0 && GameManager.gameManager != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(PlayingSoundId);
        }
        return true;
    }

    public void StopSound(int nSoundId)
    {
        if (PlayingSoundId == nSoundId)
        {
            PlayingSoundId = -1;
        }
    }
}
