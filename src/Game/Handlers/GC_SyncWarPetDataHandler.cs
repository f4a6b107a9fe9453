using System;
using Games.LogicObj;
using Shark;

/// <summary>All the war-pet data at login: the pool, the pet the main player shows, then the red points.</summary>
public class GC_SyncWarPetDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncWarPetData ret = msg as GC_SyncWarPetData;
        if (ret == null || ret.Data == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.ShowWarPetId = ret.ShowWarPetGuid;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.InitWarPetData(ret.Data);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
