using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// An object of the scene (character, group point, star soul, pet...): its server id and the height of its name board.
    /// </summary>
    public class Obj : ComponentBase
    {
        public int ServerID = -1;

        // height of the name board above the object's origin, set when its model is made
        public float NameBoardHeight;

        public virtual Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE ObjType
        {
            get { return Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE.OBJ; }
        }

        public Transform ObjTransform
        {
            get { return gameObject != null ? gameObject.transform : null; }
        }

        public virtual float GetDeltaHeight()
        {
            return NameBoardHeight;
        }
    }
}
