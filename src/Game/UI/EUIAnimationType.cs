// Window animations (the values of Tab_UIInfo.AnimationType).
public enum EUIAnimationType
{
    EUAT_UIPopMoveFrom_Defalut = 1,
    EUAT_UIFadeIn = 2,
}
