namespace Games.LogicObj
{
    /// <summary>
    /// A XingHun (star spirit) beside its player.
    /// </summary>
    public class Obj_XingHun : Obj
    {
    }
}
