namespace Shark
{
    /// <summary>
    /// Kinds of paying homage to the king; the value selects the homage effect.
    /// </summary>
    public enum EKingMoBaiType
    {
    }
}
