/// <summary>
/// Path finding over the scene's navigation mesh.
/// </summary>
public class NavHelper
{
}
