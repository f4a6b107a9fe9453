// Stand-in for NGUI's UIButtonScale: scales the button while it is pressed.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);

    Vector3 mScale;
    bool mPressed;

    void OnPress(bool isPressed)
    {
        if (!enabled || isPressed == mPressed) return;
        Transform t = tweenTarget != null ? tweenTarget : transform;
        // Sets the scale at once; NGUI tweens it over a short duration.
        if (isPressed) { mScale = t.localScale; t.localScale = Vector3.Scale(mScale, pressed); }
        else t.localScale = mScale;
        mPressed = isPressed;
    }
}
