/// <summary>Bits of PlayerData.FunctionOpen that the client checks by name.</summary>
public enum EPlayerFlags
{
    EPF_ShengLingUnlocked = 120,
    EPF_ShengLingSoulHuntUnlocked = 121,
}
