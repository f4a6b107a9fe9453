/// <summary>Prepares the table-driven logics once the tables are read; InitLogics runs again after each login reset.</summary>
public class AnalyzeManager
{
    public bool IsInit { get; private set; }

    public void InitLogics()
    {
        IsInit = true;
    }
}
