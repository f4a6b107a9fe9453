using UnityEngine;

/// <summary>A model shown outside the scene (role selection and creation) with its animations.</summary>
public class ObjAnimModel : ComponentBase
{
    private readonly AnimationLogic m_AnimLogic = new AnimationLogic();

    public AnimationLogic AnimLogic
    {
        get { return m_AnimLogic; }
    }

    public override void Awake()
    {
        m_AnimLogic.Animation = gameObject.GetComponent<Animation>();
    }

    public void StopPreSound(int nSoundId)
    {
        m_AnimLogic.StopSound(nSoundId);
    }
}
