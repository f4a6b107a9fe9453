/// <summary>The flash-sale entry on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class XianShiMiaoSha2Enter : ComponentBase
{
}
