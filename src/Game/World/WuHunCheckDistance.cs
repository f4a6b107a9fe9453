namespace Games.Func
{
    /// <summary>
    /// The check of the main player's distance for syncing the WuHun weapon: the same check as the king's homage.
    /// </summary>
    public class WuHunCheckDistance : CheckDistanceKingMoBai
    {
    }
}
