// Window class registered by UIManager: the artifact window creates its LingBao panel (child "LingBaoPanel") as it opens;
// its own logic is not part of this hotfix.
public class ArtifactUILogic : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<LingBaoPanel>(transform.Find("LingBaoPanel").gameObject, true);
    }
}
