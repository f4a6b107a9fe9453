using System;
using Shark;

/// <summary>Keeps the new defence and opens the AFK spot prompt (window 428), which fills itself on Event_InitTempCobat.</summary>
public class GC_SyncTempCombatHandler
{
    public static void Execute(object msg)
    {
        GC_SyncTempCombat ret = msg as GC_SyncTempCombat;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.AttrData.PMDefence = ret.PMDefence;
        UIManager.ShowUI(428, (bSuccess, vParam) =>
        {
            if (bSuccess)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitTempCobat);
            }
        });
    }
}
