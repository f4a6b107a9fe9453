// Window class registered by UIManager; its own logic is not part of this hotfix.
public class LoginUI : ComponentBase
{
    // the server list is open (the Back key closes it first)
    public static bool IsShowSvrLst;
}
