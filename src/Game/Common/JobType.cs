namespace ShareUtilityDll
{
    /// <summary>The jobs (MenPai values of the tables: the tens give the job index).</summary>
    public enum JobType
    {
        KUNGFU = 10,
        ASURA = 20,
        PRIMA = 30,
        GUILLE = 40,
    }
}
