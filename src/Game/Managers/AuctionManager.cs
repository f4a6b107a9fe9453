/// <summary>The auction house of the session; made anew on each login.</summary>
public class AuctionManager
{
}
