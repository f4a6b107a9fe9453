/// <summary>
/// Combines the skinned meshes of a character model into one; the game keeps the live ones in a list.
/// </summary>
public class CombineSmrMgr : ComponentBase
{
}
