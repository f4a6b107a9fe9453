/// <summary>How CG_WingPractise_Ask promotes the wing.</summary>
public enum OprType
{
    NONE = 0,
    USE_PROP = 1,
    BREAK = 2,
}
