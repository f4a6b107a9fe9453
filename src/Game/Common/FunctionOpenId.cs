/// <summary>Bits of PlayerData.FunctionOpen as the activity data names them (same bits as EFunctionType).</summary>
public enum FunctionOpenId
{
    EFO_KaiFuBoss = EFunctionType.EFUNCTION_KAIFUBOSS,
}
