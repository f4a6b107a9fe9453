/// <summary>
/// The logic of the loaded scene, set by the engine when the scene starts.
/// </summary>
public class SceneLogic
{
}
