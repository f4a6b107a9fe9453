namespace Games.LogicObj
{
    /// <summary>
    /// A non-player character of the scene.
    /// </summary>
    public class Obj_NPC : Obj_Character
    {
    }
}
