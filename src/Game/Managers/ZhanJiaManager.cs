/// <summary>The battle armour (ZhanJia) of the session; made anew on each login.</summary>
public class ZhanJiaManager
{
}
