// Window class registered by UIManager: the shop window creates its mall trade panel (child "ShopChengPanel") as it opens
// and hands it its first shop type; its own logic is not part of this hotfix.
public class ShopTabLogic : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<ShopChengPanel>(transform.Find("ShopChengPanel").gameObject, true);
        CEventManager.Instance.FireEvent(EEventType.Event_ShopTypeBtnList, 0);
    }
}
