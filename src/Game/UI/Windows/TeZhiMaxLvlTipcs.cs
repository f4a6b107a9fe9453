// Window class registered by UIManager; its own logic is not part of this hotfix.
public class TeZhiMaxLvlTipcs : ComponentBase
{
}
