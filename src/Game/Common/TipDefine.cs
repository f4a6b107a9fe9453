/// <summary>StrDictionary ids of the floating tips the data pools show; a failure code n of a message shows the id plus n - 1.</summary>
public static class TipDefine
{
    public const int WingUpSmallLevel = 1431;
    public const int WingTransf_Achieve = 1432;
    public const int WingBreakAchieve_Sucess = 1440;
    public const int WingChangeStage_1 = 1450;
}
