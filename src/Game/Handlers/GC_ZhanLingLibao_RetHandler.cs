/*
 * Updates the two ZhanLing tracks, WuShuang and ShenWang, from the server and fires each track's
 * event only when that track's unlock flag or index changed.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_ZhanLingLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ZhanLingLibao_Ret ret = msg as GC_ZhanLingLibao_Ret;
        if (ret == null)
        {
            return;
        }
        ShenWangZhanLingData data = GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData;
        // Both comparisons must run before UpdateData, which overwrites the stored index and
        // unlock state they compare against. Example: stored WuShuangIndex 3, answer 4, unlock
        // flags equal: bWuShuang is true, while bShenWang stays false when ShenWang matches.
        bool bWuShuang = data.IsUnLockWuShuangZhanLing() != ret.WuShuangUnlock || data.WuShuangIndex != ret.WuShuangIndex;
        bool bShenWang = data.IsUnLockShenWangZhanLing() != ret.ShenWangUnlock || data.ShenWangIndex != ret.ShenWangIndex;
        data.UpdateData(ret.WuShuangIndex, ret.ShenWangIndex, ret.WuShuangUnlock, ret.ShenWangUnlock);
        if (bWuShuang)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_WuShuangZhanLingUpdate);
        }
        if (bShenWang)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShenWangZhanLingUpdate);
        }
    }
}
