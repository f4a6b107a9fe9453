/// <summary>Ids of Tab_ClientConfig rows the client reads by name.</summary>
public enum enCommonDefine
{
    BatchOperationLevelLimit = 1121,
}
