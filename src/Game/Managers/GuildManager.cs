/// <summary>The guild of the session; made anew on each login.</summary>
public class GuildManager
{
}
