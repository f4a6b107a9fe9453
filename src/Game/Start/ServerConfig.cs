using System;

/// <summary>
/// The server's settings that the game reads: the opening date and the dates and groups of the timed activities.
/// </summary>
public class ServerConfig
{
    public DateTime ServerOpenDate;
    public DateTime IapGiftStartTime;
    public DateTime IapGiftEndTime;
    public int IapGiftId;
    public DateTime ShenYuRechargeStartTime;
    public DateTime ShenYuRechargeEndTime;
    public int ShenYuRechargeGrop;
    public DateTime ShenYuConsumeStartTime;
    public DateTime ShenYuConsumeEndTime;
    public int ShenYuConsumeGrop;
}
