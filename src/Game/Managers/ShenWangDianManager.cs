/// <summary>The ShenWangDian hall of the session; made anew on each login.</summary>
public class ShenWangDianManager
{
}
