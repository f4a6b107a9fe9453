/// <summary>The boss first-kill page of the server-opening window (tab 0); its own logic is not part of this hotfix.</summary>
public class BossFirstKillPanel : ComponentBase
{
}
