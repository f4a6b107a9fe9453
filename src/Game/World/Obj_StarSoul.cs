namespace Games.LogicObj
{
    /// <summary>
    /// A star soul that follows its player.
    /// </summary>
    public class Obj_StarSoul : Obj
    {
    }
}
