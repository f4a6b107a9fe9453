// Window class registered by UIManager; its own logic is not part of this hotfix.
// It creates the store-review gift sub-panel (its child ReviewRewardPanel).
public class OperationActivityUILogic : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<ReviewPanelLogic>(transform.Find("ReviewRewardPanel").gameObject, true);
    }
}
