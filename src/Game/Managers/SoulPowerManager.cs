using System;
using UnityEngine;

/// <summary>Soul power of the session: the soul-power model (rings and camera) that its panel shows; made anew on each login.</summary>
public class SoulPowerManager
{
    public const string ModelPath = "Prefab/Model/SoulPower/SoulPowerModel";
    // far below the scene, like the fake-object roots
    private static readonly Vector3 ModelPosition = new Vector3(200f, -1000f, 0f);

    private GameObject m_Model;
    public SoulPowerMoveCtrl m_MoveCtrl;

    /// <summary>Loads the model (once) and calls onFinish when its move control is ready.</summary>
    public void LoadModel(Action onFinish)
    {
        if (m_Model != null)
        {
            if (onFinish != null)
            {
                onFinish();
            }
            return;
        }
        GameManager.gameManager.ABManager.AddLoadTask(new PrefabLoadTask(ModelPath, (instGo, param1, param2, param3) =>
        {
            m_Model = instGo;
            m_Model.transform.position = ModelPosition;
            m_MoveCtrl = instGo.GetComponent<SoulPowerMoveCtrl>();
            if (m_MoveCtrl == null)
            {
                m_MoveCtrl = instGo.AddComponent<SoulPowerMoveCtrl>();
            }
            m_MoveCtrl.Init();
            if (onFinish != null)
            {
                onFinish();
            }
        }, null));
    }

    public void DestroyModel()
    {
        if (m_Model != null)
        {
            UnityEngine.Object.Destroy(m_Model);
        }
        m_Model = null;
        m_MoveCtrl = null;
    }
}
