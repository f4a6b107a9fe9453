using UnityEngine;

/// <summary>
/// What the load tasks run (set by HotFixStart): each loads its resource through Resources and hands it on; a window's prefab goes to UIManager.DoAddUI.
/// </summary>
public static class ResourceLoadDel
{
    public static void OnLoadUI(UILoadTask task)
    {
        UIPlaceholder.Install();
        GameObject window = Instantiate(task.m_strPath);
        UIManager manager = UIManager.Instance();
        if (manager == null)
        {
            LogModule.ErrorLog("OnLoadUI: no UIManager for " + task.m_strPath);
            if (window != null)
            {
                Object.Destroy(window);
            }
            return;
        }
        manager.DoAddUI(task.m_PathData, window, task.m_delOpenUI, false, task.m_Param);
    }

    public static void OnLoadModel(CharModelLoadTask task)
    {
        Load(task.Path);
    }

    public static void OnLoadStoryAnimation(StoryAnimationLoadTask task)
    {
        Load(task.Path);
    }

    public static void OnLoadSound(SoundLoadtask task)
    {
        Load(task.Path);
    }

    // The public tables are read: the game may use every table from now on.
    public static void OnReadFinish()
    {
        GameManager.IsFinishReadTables = true;
        LogModule.DebugLog("[ResourceLoadDel] all tables read");
    }

    // Loads a resource into the Resources cache, where its users find it.
    private static void Load(string path)
    {
        if (Resources.Load(path) == null)
        {
            LogModule.WarningLog("ResourceLoadDel: no resource " + path);
        }
    }

    // An instance of the prefab at path, named as the prefab (UIManager finds a window's logic by that name).
    private static GameObject Instantiate(string path)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
        {
            LogModule.ErrorLog("ResourceLoadDel: no prefab " + path);
            return null;
        }
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        return go;
    }
}
