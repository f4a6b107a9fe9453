/// <summary>Progress of the TheInherit chapters.</summary>
public class InheritData
{
    /// <summary>State of the chapter movie; above 0 once it has played, so it is not preloaded again.</summary>
    public int MovStatu;
}
