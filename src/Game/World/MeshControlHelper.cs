/// <summary>
/// Controls the meshes of a model (parts shown or hidden); the game keeps them in a list.
/// </summary>
public class MeshControlHelper
{
}
