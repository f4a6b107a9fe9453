namespace Games.LogicObj
{
    /// <summary>
    /// A MaiDian star soul shown beside its player.
    /// </summary>
    public class Obj_MaiDianStarSoul : Obj
    {
    }
}
