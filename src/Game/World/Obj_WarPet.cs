namespace Games.LogicObj
{
    /// <summary>
    /// A war pet fighting beside its player.
    /// </summary>
    public class Obj_WarPet : Obj
    {
    }
}
