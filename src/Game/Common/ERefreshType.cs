namespace Shark
{
    /// <summary>When a limited count starts again (Tab_RMB/Tab_IapGiftReward/shop RefreshType).</summary>
    public enum ERefreshType
    {
        Numeric = 0,
        Daily = 1,
        Weekly = 2,
        Month = 3,
        DailyAtFive = 4,
        Hour_12_18 = 5,
    }
}
