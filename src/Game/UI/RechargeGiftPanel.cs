/// <summary>The recharge gift page of the server-opening window (tab 11); its own logic is not part of this hotfix.</summary>
public class RechargeGiftPanel : ComponentBase
{
}
