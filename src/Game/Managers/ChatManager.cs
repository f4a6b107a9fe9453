/// <summary>The chat of the session; made anew on each login.</summary>
public class ChatManager
{
}
