/*
 * Copies the server's opening time into GameManager.ServerCfg, along with the IapGift, ShenYu
 * recharge and ShenYu consume windows and their ids and groups. Each millisecond stamp is
 * converted to a DateTime through ToDate. Event_OnGCServerConfigBack fires at the end.
 */
using System;
using Shark;

/// <summary>The server's settings: the opening date and the timed activities' dates and groups into GameManager.ServerCfg.</summary>
public class GC_ServerConfigHandler
{
    public static void Execute(Object msg)
    {
        GC_ServerConfig data = msg as GC_ServerConfig;
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        // Without the packet or without a ServerCfg, nothing is set and no event fires.
        if (data == null || cfg == null)
        {
            return;
        }
        cfg.ServerOpenDate = ToDate(data.ServerOpenTime);
        cfg.IapGiftStartTime = ToDate(data.IapGiftStartTime);
        cfg.IapGiftEndTime = ToDate(data.IapGiftEndTime);
        cfg.IapGiftId = data.IapGiftId;
        cfg.ShenYuRechargeStartTime = ToDate(data.ShenYuRechargeStartTime);
        cfg.ShenYuRechargeEndTime = ToDate(data.ShenYuRechargeEndTime);
        cfg.ShenYuRechargeGrop = data.ShenYuRechargeGrop;
        cfg.ShenYuConsumeStartTime = ToDate(data.ShenYuConsumeStartTime);
        cfg.ShenYuConsumeEndTime = ToDate(data.ShenYuConsumeEndTime);
        cfg.ShenYuConsumeGrop = data.ShenYuConsumeGrop;
        // Fired after every field is set, so listeners see the whole config.
        CEventManager.Instance.FireEvent(EEventType.Event_OnGCServerConfigBack);
    }

    // the server clock's milliseconds (DateTime ticks / 10000) as a date
    private static DateTime ToDate(long nServerMs)
    {
        // For example, 1000 ms becomes 10,000,000 ticks, one second after DateTime.MinValue. The
        // check keeps negative stamps, which the constructor would reject, at DateTime.MinValue; 0
        // gives that value either way.
        return nServerMs > 0 ? new DateTime(nServerMs * TimeSpan.TicksPerMillisecond) : DateTime.MinValue;
    }
}
