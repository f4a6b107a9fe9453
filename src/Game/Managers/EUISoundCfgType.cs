/// <summary>Ids (Tab_Sounds) of the sounds the data pools play on a result.</summary>
public static class EUISoundCfgType
{
    public const int Upgrade = 22031;
}
