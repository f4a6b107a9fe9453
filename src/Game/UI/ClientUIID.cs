/// <summary>
/// Window ids (Tab_UIInfo) named by the LingBao panel.
/// </summary>
public static class ClientUIID
{
    public const int UIID_DECOMPOSE = 1201;
    public const int UIID_MILITARYPRIVILEGE = 1202;
}
