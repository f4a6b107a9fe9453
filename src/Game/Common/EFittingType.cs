/// <summary>The fitting slots whose equipped look the FittingManager keeps.</summary>
public enum EFittingType
{
    Mount = 0,
    Wing = 1,
}
