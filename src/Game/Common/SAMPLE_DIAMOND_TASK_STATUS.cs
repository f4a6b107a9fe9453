namespace Shark
{
    /// <summary>State of a VIP HaoLi task (SMDVipHaoliTask.Status).</summary>
    public enum SAMPLE_DIAMOND_TASK_STATUS
    {
        SDTS_UNCOMPLETED = 0,
        SDTS_CLAIMED = 1,
        SDTS_GOT = 2,
    }
}
