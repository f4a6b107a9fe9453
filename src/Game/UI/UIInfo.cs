/// <summary>
/// Window ids (Tab_UIInfo) that the code names. Ids without a row in data/ are kept apart from every other id.
/// </summary>
public static class UIInfo
{
    public const int LoginUI = 31;
    public const int LoadingWindow = 32;
    public const int ShenYuKuaFuRankTip = 868;
    public const int LoginWindow = 1001;
    public const int MenchenWindow = 1002;
    public const int KneadingPanel = 1003;
    public const int PopUI = 1004;
    public const int multiplelanding = 1005;
    public const int VersionHint = 1006;
    public const int AC_777 = 1007;
    public const int Notice = 1008;
    /// <summary>
    /// If this window's title bar shows help, its help text is string 9001009, which is
    /// HelpStrIdBase plus this id.
    /// </summary>
    public const int ShopUI = 1009;
    public const int SaleRechargeTip = 1010;
    public const int RechargeUI = 1011;
    public const int PetGetNewPetUI = 1012;
    public const int MoneyCostFreeTipUI = 1013;
    public const int MaiDianStarSoulComponentTip = 1014;
    public const int MaiDianStarSoulChuZhanTip = 1015;
    public const int ShenYuKuaFuRechargeLogic = 1016;
    public const int MessageBox = 1017;
    public const int HelpTipsUI = 1018;
    /// <summary>
    /// TipsManager.ShowCommonItemTips opens this window after setting TipItem, TipShowButtons,
    /// TipShowGetPath and TipPos; UIItemCtrl clicks lead here.
    /// </summary>
    public const int CommonItemTips = 2200;
    /// <summary>
    /// TipsManager.ShowCommonSkillTips opens this window after setting the skill fields.
    /// </summary>
    public const int SkillTips = 2201;
    /// <summary>
    /// TipsManager.ShowAttrTips opens this window after setting the attribute lists and the
    /// description.
    /// </summary>
    public const int TipsAttr = 2202;
    public const int XingYuTuStarInfoPanel = 2900;
}
