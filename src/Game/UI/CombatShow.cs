using UnityEngine;

/// <summary>
/// The combat-power display of a panel (label 0 of its object): set at once, or counted up from the shown value with a
/// sound when the power rises.
/// </summary>
public class CombatShow : ComponentBase
{
    private const float TweenTime = 0.5f;
    private const int RiseSoundId = 22021;

    private UILabel m_CombatLabel;
    private long m_CurValue;
    private long m_FromValue;
    private long m_ToValue;
    private float m_TweenStart = -1f;

    public long CombatValue
    {
        get { return m_ToValue; }
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        if (attrList != null && attrList.m_lstLabel.Count > 0)
        {
            m_CombatLabel = attrList.m_lstLabel[0];
        }
        if (m_CombatLabel == null && gameObject != null)
        {
            m_CombatLabel = gameObject.GetComponentInChildren<UILabel>();
        }
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>Shows the power; nFromValue (when not negative) is where the count starts instead of the shown value.</summary>
    public void SetCombat(long nCombat, bool bPlaySound = true, bool bPlayTween = false, long nFromValue = -1)
    {
        long nOld = nFromValue >= 0 ? nFromValue : m_CurValue;
        if (bPlaySound && nCombat > m_ToValue && m_ToValue > 0 && GameManager.gameManager != null && GameManager.gameManager.SoundManager != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(RiseSoundId);
        }
        m_ToValue = nCombat;
        if (bPlayTween && nOld != nCombat)
        {
            m_FromValue = nOld;
            m_TweenStart = Time.time;
            ShowValue(nOld);
        }
        else
        {
            m_TweenStart = -1f;
            ShowValue(nCombat);
        }
    }

    /// <summary>The power of the role chosen on the role list: counted up from nothing.</summary>
    public void SetSelectRootCombat(long nCombat, bool bPlaySound, bool bPlayTween)
    {
        SetCombat(nCombat, bPlaySound, bPlayTween, 0);
    }

    public override void Update()
    {
        if (m_TweenStart < 0f)
        {
            return;
        }
        float fRate = (Time.time - m_TweenStart) / TweenTime;
        if (fRate >= 1f)
        {
            m_TweenStart = -1f;
            ShowValue(m_ToValue);
            return;
        }
        ShowValue(m_FromValue + (long)((m_ToValue - m_FromValue) * fRate));
    }

    private void ShowValue(long nValue)
    {
        m_CurValue = nValue;
        if (m_CombatLabel != null)
        {
            m_CombatLabel.text = nValue.ToString();
        }
    }
}
