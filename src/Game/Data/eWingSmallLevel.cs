/// <summary>The wing's small level (star, Tab_WingBase.FloorLevel) inside a big level: FIRST to FIFTH, then a break-through.</summary>
public enum eWingSmallLevel
{
    INVALID = 0,
    FIRST = 1,
    SECOND = 2,
    THIRD = 3,
    FOURTH = 4,
    FIFTH = 5,
}
