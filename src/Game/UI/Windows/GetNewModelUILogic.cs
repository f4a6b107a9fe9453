// Window class registered by UIManager; its own logic is not part of this hotfix.
public class GetNewModelUILogic : ComponentBase
{
    // called when the new-model window is closed
    public delegate void VoidDel();
}
