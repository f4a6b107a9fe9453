using Shark;

namespace Games.LogicObj
{
    /// <summary>
    /// A player of the scene; riding raises its name board by the mount's height, flying by its flight height.
    /// </summary>
    public class Obj_OtherPlayer : Obj_Character
    {
        public int MountID = -1;
        public bool IsFlying;
        public float FlyHeight;

        public float GetMountNameBoardHeight()
        {
            Tab_CharMount vMount = MountID > 0 ? DataInstance<Tab_CharMount>.Instance.GetDataById(MountID) : null;
            Tab_CharModel vModel = vMount != null ? DataInstance<Tab_CharModel>.Instance.GetDataById(vMount.ModelId) : null;
            return vModel != null ? vModel.ModelHeight : 0f;
        }

        public float GetFlyNameBoardHeight()
        {
            return IsFlying ? FlyHeight : 0f;
        }
    }
}
