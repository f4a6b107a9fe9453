using UnityEngine;

/// <summary>
/// The load of a prefab for its owner: an instance goes to the load delegate with its three parameters; a UI item load
/// (m_delUIItemLoad set) hands the loaded template to that delegate instead. Nothing is handed to an owner that is gone.
/// </summary>
public class PrefabLoadTask : LoadTask
{
    public delegate void OnPrefabLoadDelegate(GameObject instGo, object param1, object param2, object param3);

    public string m_strPath;
    public UILoadTask.OnLoadUIItemDelegate m_delUIItemLoad;

    private readonly OnPrefabLoadDelegate m_delPrefabLoad;
    private readonly GameObject m_Owner;
    private readonly bool m_HasOwner;
    private readonly object m_Param1;
    private readonly object m_Param2;
    private readonly object m_Param3;

    static PrefabLoadTask()
    {
        UIPlaceholder.Install();
    }

    public PrefabLoadTask(string strPath, OnPrefabLoadDelegate delPrefabLoad, GameObject owner, object param1 = null, object param2 = null, object param3 = null)
    {
        m_strPath = strPath;
        m_delPrefabLoad = delPrefabLoad;
        m_Owner = owner;
        m_HasOwner = !ReferenceEquals(owner, null);
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public override void Execute()
    {
        if (m_HasOwner && m_Owner == null)
        {
            return;
        }
        GameObject prefab = Resources.Load<GameObject>(m_strPath);
        if (prefab == null)
        {
            LogModule.ErrorLog("PrefabLoadTask: no prefab " + m_strPath);
            return;
        }
        if (m_delUIItemLoad != null)
        {
            m_delUIItemLoad(prefab, m_Param2);
            return;
        }
        GameObject instGo = Object.Instantiate(prefab);
        instGo.name = prefab.name;
        if (m_delPrefabLoad != null)
        {
            m_delPrefabLoad(instGo, m_Param1, m_Param2, m_Param3);
        }
    }
}
