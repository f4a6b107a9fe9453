/// <summary>Equipment set stones of the session; made anew on each login.</summary>
public class EquipSetStoneManager
{
}
