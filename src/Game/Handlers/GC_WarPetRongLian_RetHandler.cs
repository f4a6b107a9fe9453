/*
 * Records the item ids returned by melting into WarPetData through a copied list; no event fires
 * here.
 */
using System;
using System.Collections.Generic;
using Shark;

/// <summary>The items got by melting war-pet items.</summary>
public class GC_WarPetRongLian_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_WarPetRongLian_Ret ret = msg as GC_WarPetRongLian_Ret;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.AddWarPetLianData(new List<int>(ret.ItemIdList));
    }
}
