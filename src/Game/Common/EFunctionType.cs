/// <summary>Bits of PlayerData.FunctionOpen, one per function the server opens.</summary>
public enum EFunctionType
{
    EFUNCTION_KAIFUBOSS = 60,
}
