// Stand-in for NGUI's UICamera: the event camera. Click/Press/Drag deliver to an object what NGUI sends on a touch: the OnClick/OnPress/OnDrag message to all its behaviours (UIButton, UIEventListener, UIToggle, ...).
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static GameObject currentTouchObject;
    public static Vector3 lastWorldPosition;
    public static Vector2 lastEventPosition;

    public static Camera mainCamera
    {
        get
        {
            UICamera ui = null;
            foreach (UIRoot root in UIRoot.list) { ui = root.GetComponentInChildren<UICamera>(); if (ui != null) break; }
            Camera cam = ui != null ? ui.GetComponent<Camera>() : null;
            return cam != null ? cam : Camera.main;
        }
    }

    // Sends a click to an active object as a touch on it would; false when the object cannot receive one.
    public static bool Click(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Touch(go);
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        currentTouchObject = null;
        return true;
    }

    public static bool Press(GameObject go, bool pressed)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Touch(go);
        go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
        currentTouchObject = null;
        return true;
    }

    public static bool Drag(GameObject go, Vector2 delta)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Touch(go);
        go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        currentTouchObject = null;
        return true;
    }

    static void Touch(GameObject go)
    {
        currentTouchObject = go;
        lastWorldPosition = go.transform.position;
        Camera cam = mainCamera;
        lastEventPosition = cam != null ? (Vector2)cam.WorldToScreenPoint(lastWorldPosition) : Vector2.zero;
    }
}
