// Component created by UIManager on its effect root; its own logic is not part of this hotfix.
public class HpRedFlashEffectUILogic : ComponentBase
{
}
