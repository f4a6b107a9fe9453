/// <summary>A role model of the role selection: the role of the list it shows (-1 for a model of the creation).</summary>
public class Obj_SelectRole : Games.LogicObj.Obj
{
    public int RoleIndex = -1;
    public long RoleGuid = -1;
}
