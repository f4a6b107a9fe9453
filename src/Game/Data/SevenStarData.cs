/// <summary>The main player's SevenStar data, made anew on each login.</summary>
public class SevenStarData
{
}
