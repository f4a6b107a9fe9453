using System.Collections.Generic;
using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The scene objects' side of the component factory: finds an object's logic on its model and updates the objects each frame.
/// </summary>
public class ObjFactory
{
    public static readonly ObjFactory Inst = new ObjFactory();

    private readonly List<Obj> m_UpdateList = new List<Obj>();

    public T GetComponent<T>(GameObject vGameObject) where T : Obj
    {
        return vGameObject == null ? null : ComponentFactory.Inst.GetComponent<T>(vGameObject);
    }

    // the main player first, then the other objects of the scene
    public void ObjUpdate()
    {
        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        if (vMainPlayer != null)
        {
            m_UpdateList.Add(vMainPlayer);
        }
        foreach (Obj vObj in ObjManager.Instance.ObjPoolsValues)
        {
            if (vObj != null && vObj != vMainPlayer)
            {
                m_UpdateList.Add(vObj);
            }
        }
        for (int i = 0; i < m_UpdateList.Count; i++)
        {
            m_UpdateList[i].ProcessUpdate();
        }
        m_UpdateList.Clear();
    }

    public void RemoveComponent(Obj vObj)
    {
        if (vObj != null)
        {
            ComponentFactory.Inst.RemoveComponent(vObj);
        }
    }
}
