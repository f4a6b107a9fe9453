// Stand-in for NGUI's UIEventListener: per-object delegates (onClick, onPress, onDrag) that receive the events NGUI's camera sends.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public object parameter;
    /// <summary>
    /// Only click, press and drag exist here; NGUI's listener also has hover, select, scroll, drop
    /// and key delegates.
    /// </summary>
    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { if (isActiveAndEnabled && onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (isActiveAndEnabled && onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (isActiveAndEnabled && onDrag != null) onDrag(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
