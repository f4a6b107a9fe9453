// Stand-in for NGUI's NGUITools, with the project's additions: AddChild (a prefab cloned under a parent), DestroyChildren, FindInChildren, and the item pool pair HideChildren/GetChild.
using UnityEngine;

public static class NGUITools
{
    // Clones the prefab under the parent, at the parent's origin, on the parent's layer; the clone keeps the prefab's name.
    // 'isRefreshUI' asks the panels to rebuild their draw calls; nothing is drawn here.
    public static GameObject AddChild(GameObject parent, GameObject prefab, bool isRefreshUI = true)
    {
        GameObject go = prefab != null ? Object.Instantiate(prefab) : new GameObject("GameObject");
        if (prefab != null) go.name = prefab.name;
        if (parent != null)
        {
            Transform t = go.transform;
            t.SetParent(parent.transform, false);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // A new empty child.
    public static GameObject AddChild(GameObject parent) { return AddChild(parent, null); }

    public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    // Detaches and destroys every child.
    public static void DestroyChildren(this Transform t)
    {
        while (t.childCount != 0)
        {
            Transform child = t.GetChild(0);
            child.SetParent(null, false);
            Object.Destroy(child.gameObject);
        }
    }

    public static T[] FindInChildren<T>(GameObject go) where T : Component
    {
        return go != null ? go.GetComponentsInChildren<T>(true) : new T[0];
    }

    // Pool: moves the children of a list into the (hidden) pool node 'root', deactivated, for GetChild to hand out again.
    public static void HideChildren(GameObject parent, GameObject root)
    {
        if (parent == null || root == null) return;
        foreach (Transform child in parent.transform)
        {
            if (child == root.transform) continue;
            child.gameObject.SetActive(false);
            child.SetParent(root.transform, false);
        }
    }
    public static void HideChildren(Component parent, GameObject root) { if (parent != null) HideChildren(parent.gameObject, root); }

    // Pool: an item for the list under 'parent', taken back from the pool node 'root' when one is there, else cloned from the prefab; active either way.
    public static GameObject GetChild(GameObject parent, GameObject root, GameObject prefab)
    {
        GameObject go;
        if (root != null && root.transform.childCount > 0)
        {
            go = root.transform.GetChild(0).gameObject;
            go.transform.SetParent(parent.transform, false);
        }
        else go = AddChild(parent, prefab);
        go.SetActive(true);
        return go;
    }
}
