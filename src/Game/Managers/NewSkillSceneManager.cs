/// <summary>
/// The scene where new skills are shown to the player.
/// </summary>
public class NewSkillSceneManager
{
}
