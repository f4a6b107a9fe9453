/// <summary>
/// Window ids (Tab_UIInfo) named by the HUD and the wing and battle-pass windows.
/// </summary>
public static class EUIID
{
    public const int UI_Wing = 48;
    public const int UI_WingPanel = 48;
    public const int UI_WingActivateTips = 1101;
    public const int UI_PopJoyStickRoot = 1102;
    public const int UI_ShouHuPanel = 1103;
    public const int UI_ShenWangZhanLingBuyTip = 1104;
    public const int UI_OfflineReward = 1105;
    public const int UI_MissionSM = 1106;
    public const int UI_IapGift = 1107;
    public const int UI_GJJK = 1108;
    public const int GetNewModelUI = 1109;
}
