// Window class registered by UIManager; its own logic is not part of this hotfix.
// It creates its account settings tab on its "AccountSet" child.
public class GameSetUpLogic : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<AccountSetLogic>(transform.Find("AccountSet").gameObject, true);
    }
}
