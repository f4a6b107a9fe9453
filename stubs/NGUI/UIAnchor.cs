// Stand-in for NGUI's UIAnchor: keeps an object at a side of the screen; ExcuteUpdate and checkExternScreenNotLimit are the project's additions (re-anchor now; whether the wide-screen safe-area limit is lifted).
using System;
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

    public static Func<bool> checkExternScreenNotLimit;

    public Side side = Side.Center;
    public bool runOnlyOnce = true;
    public Vector2 relativeOffset = Vector2.zero;
    public Vector2 pixelOffset = Vector2.zero;
    public float safeAreaInset;   // pixels kept clear at the left and right sides unless the limit is lifted

    void Update()
    {
        ExcuteUpdate();
        if (runOnlyOnce) enabled = false;
    }

    public void ExcuteUpdate()
    {
        UIRoot root = UIRoot.list.Count > 0 ? UIRoot.list[0] : null;
        float h = root != null ? root.activeHeight : Screen.height;
        float w = h * Screen.width / Screen.height;
        bool noLimit = checkExternScreenNotLimit == null || checkExternScreenNotLimit();
        float inset = noLimit ? 0f : safeAreaInset;
        float x = side == Side.Top || side == Side.Bottom || side == Side.Center ? 0f
            : side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft ? -w / 2f + inset : w / 2f - inset;
        float y = side == Side.Left || side == Side.Right || side == Side.Center ? 0f
            : side == Side.TopLeft || side == Side.Top || side == Side.TopRight ? h / 2f : -h / 2f;
        transform.localPosition = new Vector3(x + relativeOffset.x * w + pixelOffset.x, y + relativeOffset.y * h + pixelOffset.y, transform.localPosition.z);
    }
}
