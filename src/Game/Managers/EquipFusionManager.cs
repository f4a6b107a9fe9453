/// <summary>Equipment fusion of the session; made anew on each login.</summary>
public class EquipFusionManager
{
}
