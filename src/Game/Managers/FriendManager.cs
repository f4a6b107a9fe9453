/// <summary>The friend list of the session; made anew on each login.</summary>
public class FriendManager
{
}
