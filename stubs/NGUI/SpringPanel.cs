// Stand-in for NGUI's SpringPanel: eases a panel to a target position over frames, moving its clip offset the other way.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public static SpringPanel current;

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public System.Action onFinished;

    void Update()
    {
        UIPanel panel = GetComponent<UIPanel>();
        Vector3 before = transform.localPosition;
        // Steps with scaled Time.deltaTime, so a time scale of zero freezes the spring; NGUI's
        // SpringPanel advances on real, unscaled time.
        float k = 1f - Mathf.Pow(2.718281828f, -strength * Time.deltaTime);
        Vector3 after = Vector3.Lerp(before, target, k);
        bool done = (after - target).sqrMagnitude < 0.0001f;
        if (done) after = target;
        transform.localPosition = after;
        if (panel != null) panel.clipOffset -= new Vector2(after.x - before.x, after.y - before.y);
        if (!done) return;
        enabled = false;
        current = this;
        onFinished?.Invoke();
        current = null;
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
