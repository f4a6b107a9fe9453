/// <summary>One camp of the ShenYu battlefield.</summary>
public class CampData
{
}
