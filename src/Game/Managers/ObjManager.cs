using System.Collections.Generic;
using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The objects of the scene by server id, and the main player; the scene's objects go on a scene change, all on back to login.
/// </summary>
public class ObjManager : Singleton<ObjManager>
{
    private readonly Dictionary<int, Obj> m_ObjPools = new Dictionary<int, Obj>();
    private readonly List<int> m_RemoveIds = new List<int>();

    public Obj_MainPlayer MainPlayer { get; set; }

    public Dictionary<int, Obj>.ValueCollection ObjPoolsValues
    {
        get { return m_ObjPools.Values; }
    }

    public void AddPoolObj(Obj vObj)
    {
        if (vObj != null && vObj.ServerID >= 0)
        {
            m_ObjPools[vObj.ServerID] = vObj;
        }
    }

    public Obj_Character FindObjCharacterInScene(int nServerId)
    {
        if (MainPlayer != null && MainPlayer.ServerID == nServerId)
        {
            return MainPlayer;
        }
        Obj vObj;
        return m_ObjPools.TryGetValue(nServerId, out vObj) ? vObj as Obj_Character : null;
    }

    // the objects of the scene being left are destroyed; the main player stays
    public void OnChaneScene()
    {
        foreach (Obj vObj in m_ObjPools.Values)
        {
            if (vObj != MainPlayer && vObj.gameObject != null)
            {
                Object.Destroy(vObj.gameObject);
            }
        }
        m_ObjPools.Clear();
    }

    public void OnBackToLogin()
    {
        OnChaneScene();
        if (MainPlayer != null && MainPlayer.gameObject != null)
        {
            Object.Destroy(MainPlayer.gameObject);
        }
        MainPlayer = null;
    }

    // drops the objects whose model has been destroyed since
    public void LateUpdateObj()
    {
        foreach (KeyValuePair<int, Obj> vPair in m_ObjPools)
        {
            if (vPair.Value == null || vPair.Value.gameObject == null)
            {
                m_RemoveIds.Add(vPair.Key);
            }
        }
        for (int i = 0; i < m_RemoveIds.Count; i++)
        {
            m_ObjPools.Remove(m_RemoveIds[i]);
        }
        m_RemoveIds.Clear();
    }

    // The role model of a slot of the role selection (or creation): made once under showRoot from the model and weapon
    // rows and kept in models by slot; then onLoaded runs with the model in place.
    public void InitCreateRoleModel(GameObject showRoot, Dictionary<int, GameObject> models, int nIndex, Shark.Tab_CreatePlayer vCreatePlayer,
        int nModelId, int nWeaponId, bool bSelect, Shark.CharListUnit vCharUnit, bool bBloodAwaken, SelectRoleUILogic vLogic, System.Action onLoaded)
    {
        if (!models.ContainsKey(nIndex) || models[nIndex] == null)
        {
            Shark.Tab_CharModel vModelRow = Shark.DataInstance<Shark.Tab_CharModel>.Instance.GetDataById(nModelId);
            GameObject prefab = vModelRow != null ? Resources.Load<GameObject>(vModelRow.ResPath) : null;
            GameObject vRoot = new GameObject("SelectRole_" + nIndex);
            vRoot.transform.SetParent(showRoot != null ? showRoot.transform : null);
            vRoot.transform.localPosition = Vector3.zero;
            GameObject vModel = prefab != null ? Object.Instantiate(prefab, vRoot.transform) : new GameObject();
            vModel.name = "Model";
            vModel.transform.SetParent(vRoot.transform);
            Shark.Tab_CharModel vWeaponRow = Shark.DataInstance<Shark.Tab_CharModel>.Instance.GetDataById(nWeaponId);
            GameObject weaponPrefab = vWeaponRow != null ? Resources.Load<GameObject>(vWeaponRow.ResPath) : null;
            if (weaponPrefab != null)
            {
                Object.Instantiate(weaponPrefab, vModel.transform).name = "Weapon";
            }
            Obj_SelectRole vObj = ComponentFactory.Inst.CheckAndCreateComponent<Obj_SelectRole>(vRoot);
            vObj.RoleIndex = vCharUnit != null ? nIndex : -1;
            vObj.RoleGuid = vCharUnit != null ? vCharUnit.CharGuid : -1;
            ComponentFactory.Inst.CheckAndCreateComponent<ObjAnimModel>(vRoot);
            ComponentFactory.Inst.CheckAndCreateComponent<EffectLogic>(vRoot);
            vRoot.SetActive(false);
            models[nIndex] = vRoot;
        }
        if (onLoaded != null)
        {
            onLoaded();
        }
    }
}
