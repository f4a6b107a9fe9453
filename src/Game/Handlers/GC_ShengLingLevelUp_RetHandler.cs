/*
 * Stores a ShengLing unit upgraded by the server in PetData, then fires either the step-up event
 * or the level-up event with that unit.
 */
using System;
using Shark;

public class GC_ShengLingLevelUp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_ShengLingLevelUp_Ret packet = msg as GC_ShengLingLevelUp_Ret;
        if (null == packet)
        {
            return;
        }

        if (null == packet.Unit)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PetData.UpdateShengLing(packet.Unit);
        // Type 1: strengthened, Type 2: stepped up
        EEventType eEvent = packet.Type == 2 ? EEventType.Event_OnShengLingJieLvlUp : EEventType.Event_OnShengLingLevelUp;
        CEventManager.Instance.FireEvent<SMDShengLingUnit>(eEvent, packet.Unit);
    }
}
