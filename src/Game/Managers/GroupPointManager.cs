using System.Collections.Generic;
using Games.LogicObj;

namespace Shark
{
    /// <summary>
    /// The group points (gathering and capture points) of the loaded scene, taken from its objects once the scene is loaded.
    /// </summary>
    public class GroupPointManager
    {
        private readonly List<Obj_GroupPoint> m_ScenePoints = new List<Obj_GroupPoint>();

        public void InitSceneGroupPoints()
        {
            m_ScenePoints.Clear();
            foreach (Obj vObj in ObjManager.Instance.ObjPoolsValues)
            {
                Obj_GroupPoint vPoint = vObj as Obj_GroupPoint;
                if (vPoint != null)
                {
                    m_ScenePoints.Add(vPoint);
                }
            }
            CEventManager.Instance.FireEvent(EEventType.Event_SyncAllGroupPointObjPos);
        }

        public void ClearSceneGroupPoint()
        {
            m_ScenePoints.Clear();
        }
    }
}
