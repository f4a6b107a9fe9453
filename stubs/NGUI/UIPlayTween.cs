// Stand-in for NGUI's UIPlayTween: plays the tweens of a target (and its children) of one group, on click or when asked.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public int tweenGroup;
    public bool includeChildren;
    public bool playOnClick = true;

    void OnClick() { if (enabled && playOnClick) Play(true); }

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup) continue;
            if (!tw.gameObject.activeInHierarchy) continue;
            tw.Play(forward);
        }
    }
}
