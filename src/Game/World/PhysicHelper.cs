/// <summary>
/// Ray casts and touches on the scene.
/// </summary>
public class PhysicHelper
{
    public UnityEngine.Touch[] GetTouchs()
    {
        // The array is sized from Input.touchCount at the moment of the call, so it is empty when
        // nothing touches the screen.
        UnityEngine.Touch[] touches = new UnityEngine.Touch[UnityEngine.Input.touchCount];
        for (int i = 0; i < touches.Length; i++)
        {
            touches[i] = UnityEngine.Input.GetTouch(i);
        }
        return touches;
    }

    public UnityEngine.Vector3 GetInputMousePostion()
    {
        return UnityEngine.Input.mousePosition;
    }

    public UnityEngine.Vector3[] GetTouchPoss()
    {
        UnityEngine.Vector3[] poss = new UnityEngine.Vector3[UnityEngine.Input.touchCount];
        for (int i = 0; i < poss.Length; i++)
        {
            UnityEngine.Vector2 p = UnityEngine.Input.GetTouch(i).position;
            // Touch positions are in screen pixels; z is set to 0 so the result matches the shape
            // of Input.mousePosition.
            poss[i] = new UnityEngine.Vector3(p.x, p.y, 0f);
        }
        return poss;
    }

    /// <summary>The objects that the UI camera's ray through this screen position hits.</summary>
    public System.Collections.Generic.List<UnityEngine.GameObject> GetGameObjectsByRayCastPos(UnityEngine.Vector3 vScreenPos)
    {
        System.Collections.Generic.List<UnityEngine.GameObject> list = new System.Collections.Generic.List<UnityEngine.GameObject>();
        // The ray is cast from the UI camera, not the scene's main camera; when no UI camera
        // exists the list comes back empty.
        UnityEngine.Camera cam = UICamera.mainCamera;
        if (cam == null)
        {
            return list;
        }
        // RaycastAll reports every collider along the ray with no distance limit, and its results
        // are not sorted, so the list is not nearest-first.
        UnityEngine.RaycastHit[] hits = UnityEngine.Physics.RaycastAll(cam.ScreenPointToRay(vScreenPos));
        for (int i = 0; i < hits.Length; i++)
        {
            list.Add(hits[i].collider.gameObject);
        }
        return list;
    }
}
