/// <summary>Marriage of the session; made anew on each login.</summary>
public class MarryManager
{
}
