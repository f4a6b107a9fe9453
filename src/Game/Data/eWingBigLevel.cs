/// <summary>The wing's big level (stage, Tab_WingBase.StateLevel): INVALID before the server's data, then 0 upwards.</summary>
public enum eWingBigLevel
{
    INVALID = -1,
    FIRST = 0,
    SECOND = 1,
    THIRD = 2,
    FOURTH = 3,
    FIFTH = 4,
}
