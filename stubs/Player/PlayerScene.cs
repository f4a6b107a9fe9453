// Stand-in for the Unity player's start scene: the objects the engine scene holds when it hands over to the hotfix.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlayerScene
{
    public const int UILayer = 5;

    // Builds the scene: "UI Root" with its camera, the main camera, the behaviours the hotfix finds by their singletons,
    // and the prefabs of the engine's assets that the start instantiates.
    public static void Build()
    {
        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.layer = UILayer;
        uiRoot.AddComponent<UIRoot>();
        GameObject uiCamera = new GameObject("Mian Camera");
        uiCamera.layer = UILayer;
        uiCamera.transform.parent = uiRoot.transform;
        Camera cam = uiCamera.AddComponent<Camera>();
        cam.orthographic = true;
        cam.cullingMask = 1 << UILayer;
        uiCamera.AddComponent<UICamera>();

        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();

        GameObject invoke = new GameObject("UnityInvoke");
        invoke.AddComponent<UnityInvoke>();
        invoke.AddComponent<StartCoroutineManager>();
        new GameObject("UnityPlayerInvoke").AddComponent<UnityPlayerInvoke>();

        new GameObject("PlayerWindowLog").AddComponent<WindowLog>();

        RegisterPrefab<CameraEffectManager>("Prefab/Logic/CameraEffectManager");
        RegisterPrefab<ProjectorManager>("Prefab/Logic/Projector");
    }

    // A prefab of the engine's assets that the hotfix instantiates and takes its component from (registered first, so
    // that the component wakes only in the instances).
    static void RegisterPrefab<T>(string path) where T : Component
    {
        GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
        Resources.Register(path, prefab);
        prefab.AddComponent<T>();
    }

    // The windows shown now: the active children of the layer roots under "UI Root", as "LayerRoot/Window".
    public static List<string> ShownWindows()
    {
        List<string> shown = new List<string>();
        GameObject uiRoot = GameObject.Find("UI Root");
        if (uiRoot == null)
        {
            return shown;
        }
        foreach (Transform layer in uiRoot.transform)
        {
            if (!layer.name.EndsWith("UIRoot") || !layer.gameObject.activeInHierarchy)
            {
                continue;
            }
            foreach (Transform window in layer)
            {
                if (window.gameObject.activeInHierarchy)
                {
                    shown.Add(layer.name + "/" + window.name);
                }
            }
        }
        return shown;
    }

    public static bool IsShown(string windowName)
    {
        foreach (string w in ShownWindows())
        {
            if (w.EndsWith("/" + windowName))
            {
                return true;
            }
        }
        return false;
    }

    // Prints each window as it appears and as it goes, at the end of each frame.
    public class WindowLog : MonoBehaviour
    {
        public static event Action<string> windowShown;

        readonly HashSet<string> m_Shown = new HashSet<string>();

        void LateUpdate()
        {
            List<string> now = ShownWindows();
            foreach (string w in now)
            {
                if (m_Shown.Add(w))
                {
                    Console.WriteLine("[Window] shown " + w + " (frame " + Time.frameCount + ")");
                    windowShown?.Invoke(w);
                }
            }
            m_Shown.RemoveWhere(w =>
            {
                if (now.Contains(w)) return false;
                Console.WriteLine("[Window] hidden " + w + " (frame " + Time.frameCount + ")");
                return true;
            });
        }
    }
}
