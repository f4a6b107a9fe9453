/// <summary>The skill bar on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class SkillBarLogic : ComponentBase
{
}
