using System;

// Window class registered by UIManager; of its own logic this hotfix holds only what the opening board over it asks:
// while it is shown, the board's notice button opens the notice.
public class LoginUI : ComponentBase
{
    // the server list is open (the Back key closes it first)
    public static bool IsShowSvrLst;

    public override void Awake()
    {
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_KaiFuBoardShowPlacardUI, new Action(ShowPlacardUI));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_KaiFuBoardShowPlacardUI, new Action(ShowPlacardUI));
    }

    private void ShowPlacardUI()
    {
        UIManager.ShowUI(UIInfo.Notice);
    }
}
