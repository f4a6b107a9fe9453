namespace Games.LogicObj
{
    /// <summary>
    /// A gathering or capture point of the scene.
    /// </summary>
    public class Obj_GroupPoint : Obj
    {
        /// <summary>Its Tab_GroupPoint row.</summary>
        public int GroupPointId = -1;

        public override Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE ObjType
        {
            get { return Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE.OBJ_GROUPPOINT; }
        }
    }
}
