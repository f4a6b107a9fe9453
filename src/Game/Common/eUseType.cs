/// <summary>How a batch use spends items (Tab_ClientConfig 1122): one confirm per batch, or all at once without asking.</summary>
public enum eUseType
{
    Single = 0,
    Multiple = 1,
}
