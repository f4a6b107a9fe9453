/*
 * Builds short NGUI tween animations on a GameObject: a scale pop or alpha fade picked by an int
 * type, or a horizontal slide-in. Each path reuses the tween component already on the object, or
 * adds one, then sets it, rewinds it and plays it.
 */
using UnityEngine;

/// <summary>
/// The opening and closing animations of windows and panels, as NGUI tweens (Tab_UIInfo.AnimationType: -1 none, 1 pop, 2 fade).
/// </summary>
public static class UIAnimationUtil
{
    public const float PopDuration = 0.2f;

    public static void AddPopUIAnimation(int nType, GameObject go, bool bIsClose = false, EventDelegate.Callback onFinished = null, object param = null)
    {
        if (go == null)
        {
            return;
        }
        UITweener tween;
        switch (nType)
        {
            case (int)EUIAnimationType.EUAT_UIPopMoveFrom_Defalut:
                TweenScale scale = Tween<TweenScale>(go);
                scale.from = new Vector3(0.8f, 0.8f, 1f);
                scale.to = Vector3.one;
                tween = scale;
                break;
            case (int)EUIAnimationType.EUAT_UIFadeIn:
                TweenAlpha alpha = Tween<TweenAlpha>(go);
                alpha.from = 0f;
                alpha.to = 1f;
                tween = alpha;
                break;
            default:
                // For an unknown type there is no animation, but onFinished still runs, so code
                // that waits on it goes on.
                if (onFinished != null)
                {
                    onFinished();
                }
                return;
        }
        tween.duration = PopDuration;
        // The component is reused, so callbacks left from an earlier call are dropped here and do
        // not fire again.
        tween.onFinished.Clear();
        if (onFinished != null)
        {
            tween.AddOnFinished(onFinished);
        }
        // Play sets the direction: forward when opening, backward when closing. The reset then
        // starts from that direction's beginning, so a closing pop goes from scale 1 down to 0.8.
        tween.Play(!bIsClose);
        tween.ResetToBeginning();
    }

    public static void AddPopUIAnimation(EUIAnimationType eType, GameObject go, bool bIsClose = false, EventDelegate.Callback onFinished = null)
    {
        AddPopUIAnimation((int)eType, go, bIsClose, onFinished, null);
    }

    // A panel sliding in from the side it is attached to.
    public static void AddPopUIAnimation(AttachAnim eAttach, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        // Any value other than Left starts 300 units to the right.
        float fOffset = eAttach == AttachAnim.Left ? -300f : 300f;
        Slide(go, fOffset, PopDuration);
    }

    // Animation 6: the object slides in from fOffsetX to where it stands.
    public static void Animation_6(GameObject go, float fOffsetX, float fDuration = 0.3f)
    {
        if (go != null)
        {
            Slide(go, fOffsetX, fDuration);
        }
    }

    private static void Slide(GameObject go, float fOffsetX, float fDuration)
    {
        TweenPosition move = go.GetComponent<TweenPosition>();
        // While an enabled slide is still running, localPosition is partway along it, so its old
        // target is taken as the resting place instead. Without this, a panel slid twice would
        // settle off its spot.
        Vector3 target = move != null && move.enabled ? move.to : go.transform.localPosition;
        move = Tween<TweenPosition>(go);
        move.from = target + new Vector3(fOffsetX, 0f, 0f);
        move.to = target;
        move.duration = fDuration;
        move.onFinished.Clear();
        move.ResetToBeginning();
        move.PlayForward();
    }

    /// <summary>
    /// Repeated calls share one component per tween type rather than stacking new ones.
    /// </summary>
    private static T Tween<T>(GameObject go) where T : UITweener
    {
        T tween = go.GetComponent<T>();
        if (tween == null)
        {
            tween = go.AddComponent<T>();
        }
        return tween;
    }
}
