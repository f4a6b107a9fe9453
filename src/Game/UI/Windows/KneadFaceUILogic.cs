// Window class registered by UIManager; its own logic is not part of this hotfix.
public class KneadFaceUILogic : ComponentBase
{
    // the quality settings of the face editor are open (the Back key closes them first)
    public static bool IsShowingQualitySetPanel;
}
