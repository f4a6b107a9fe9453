using Shark;

namespace Games.LogicObj
{
    /// <summary>
    /// A character of the scene: its base attributes; its name board sits at its model's height.
    /// </summary>
    public class Obj_Character : Obj
    {
        public BaseAttr BaseAttr = new BaseAttr();

        public float DeltaHeight
        {
            get
            {
                Tab_RoleBaseAttr vRole = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(BaseAttr.RoleBaseID);
                Tab_CharModel vModel = vRole != null ? DataInstance<Tab_CharModel>.Instance.GetDataById(vRole.CharModelID) : null;
                return vModel != null ? vModel.ModelHeight : NameBoardHeight;
            }
        }
    }
}
