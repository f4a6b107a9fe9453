// Window class registered by UIManager: the XingYu copy selection creates its star map (child "XingYuTuPanel", which
// carries the UIPanel the map clips with) as it opens; its own logic is not part of this hotfix.
public class XingYuSceneSelect : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<XingYuTuPanel>(transform.Find("XingYuTuPanel").gameObject, true);
    }
}
