/// <summary>
/// Helpers on the loaded scene's objects.
/// </summary>
public class SceneHelper
{
}
