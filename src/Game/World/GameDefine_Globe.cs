namespace Games.GlobeDefine
{
    /// <summary>
    /// The game's scene constants: the scenes the client loads by name, scene class ids and scene types (Tab_SceneClass.Type).
    /// </summary>
    public class GameDefine_Globe
    {
        public enum SCENE_DEFINE
        {
            SCENE_LOGIN = 0,
        }

        public enum SCENE_ID
        {
            SCENEID_LOGIN = 0,
            SCENEID_ShenHun = 150,
        }

        /// <summary>Whose looks a fake object (UI model) shows.</summary>
        public enum EFakeObjType
        {
            MainPlayer = 0,
            OfflinePlayer = 1,
        }

        /// <summary>Which caller opened a panel that several callers open.</summary>
        public enum EPanelsCallType
        {
            Invalid = -1,
        }

        /// <summary>The kind of a scene object (Obj.ObjType).</summary>
        public enum OBJ_TYPE
        {
            OBJ = 0,
            OBJ_GROUPPOINT = 1,
        }

        public enum SCENE_TYPE
        {
            SCENETYPE_COPYSCENE = 2,
        }
    }
}
