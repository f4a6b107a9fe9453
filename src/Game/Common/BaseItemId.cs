/// <summary>Item ids the client uses by name.</summary>
public enum BaseItemId
{
    RestorePromoteId = 107001200,
}
