/// <summary>Sound ids of the UI clicks.</summary>
public static class SoundID
{
    public const int GetMountWin = 22002;
    public const int GetMountCtrl = 22003;
}
