/// <summary>The bits of PlayerData.FunctionOpen for the functions the client checks by name (the bit index is the function's id).</summary>
public enum E_Function
{
    PvPTaskChat = 3,
    FirstPayGift = 40,
    ActivateOffline = 60,
}
