/// <summary>
/// The events between the hotfix and the engine host, fired through GfxLogicBrige.GfxEventManager.
/// </summary>
public enum GfxEventType
{
    GeftEvent_onGameStepInit,       // the game's managers are set up
    GeftEvent_base_startUiProgress, // the start's progress (current, target)
    GeftEvent_base_Start,           // the login screen is shown
    eGfxEvent_StoreReview,          // the host asks for the store review
    eGfxEvent_OnBackLogin,          // the host asks to go back to the login screen
    eGfxEvent_OnVerifyCodeCheck,    // the SDK's answers (JSON) about the phone binding
    eGfxEvent_OnBindPhoneAccount,
    eGfxEvent_OnPhoneBindCheck,
    eGfxEvent_OnGetPhoneAreaCode,
    SwitchAccountSuccess,           // the SDK switched to another account
}
