// Window class registered by UIManager; its own logic is not part of this hotfix.
// It creates the gift fund sub-panel (its child GrowGiftPanel).
public class FuLiDaTingPanel : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<GrowGiftPanel>(transform.Find("GrowGiftPanel").gameObject, true);
    }
}
