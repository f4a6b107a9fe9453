/*
 * Overwrites the function-open flags in PlayerData with the server's bytes, in place, then
 * refreshes the menus.
 */
using System;
using Shark;

/// <summary>The opened functions: fills PlayerData.FunctionOpen and refreshes the menus that show them.</summary>
public class GC_SyncFunctionOpenHandler
{
    public static void Execute(object msg)
    {
        GC_SyncFunctionOpen data = msg as GC_SyncFunctionOpen;
        if (data == null || data.FunctionOpen == null)
        {
            return;
        }
        byte[] flags = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        // The existing array is kept, zeroed, then overwritten up to the shorter length. With 100
        // flag bytes and 60 sent, bytes 60 to 99 stay 0; with 120 sent, the last 20 are dropped.
        Array.Clear(flags, 0, flags.Length);
        Array.Copy(data.FunctionOpen, flags, Math.Min(flags.Length, data.FunctionOpen.Length));
        CEventManager.Instance.FireEvent(EEventType.Event_CommonUpdateMenuList);
        CEventManager.Instance.FireEvent(EEventType.Event_OnChangeFunctionOpen);
    }
}
