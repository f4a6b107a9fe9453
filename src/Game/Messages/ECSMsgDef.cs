/*
 * Lists 38 message ids as a ushort enum, running without gaps from 1901 to 1938. The CG_ names
 * come first (1901 to 1918) and the GC_ names follow (1919 to 1938), each group sorted by name.
 */
namespace Shark
{
    /// <summary>
    /// Ids of the messages of the cross-server (CC_*) files, each one free among the other messages' ids.
    /// </summary>
    public enum ECSMsgDef : ushort
    {
        /// <summary>
        /// Every value is written out, so reordering the names does not change any id.
        /// </summary>
        CG_CSShopExchange_Ask = 1901,
        CG_ClearCopySceneCD_Ask = 1902,
        CG_DecomposeRune_Ask = 1903,
        CG_DemountRune_Ask = 1904,
        CG_DemountSpecialRune_Ask = 1905,
        CG_EquipRune_Ask = 1906,
        CG_EquipSpecialRune_Ask = 1907,
        CG_GuaJiOperation_Ask = 1908,
        CG_JieUpRune_Ask = 1909,
        CG_LevelUpRune_Ask = 1910,
        CG_NewCompound_Ask = 1911,
        CG_NextChangeJobStage_Ask = 1912,
        CG_OpenTreasureItemPanel_Ask = 1913,
        CG_OpenTreasureShopPanel_Ask = 1914,
        CG_OpenTreasureWarehouse_Ask = 1915,
        CG_OutTreasureWarehouse_Ask = 1916,
        CG_SkipChangeJob_Ask = 1917,
        CG_TreasureItem_Ask = 1918,
        /// <summary>
        /// The GC_ ids start here, right after the last CG_ id, 1918.
        /// </summary>
        GC_ActiveChangeJob = 1919,
        GC_AddNewJuHun = 1920,
        GC_CSShopExchange_Ret = 1921,
        GC_ClearCopySceneCD_Ret = 1922,
        GC_ComposeRune = 1923,
        GC_DecomposeRune_Ret = 1924,
        GC_DemountRune_Ret = 1925,
        GC_DemountSpecialRune_Ret = 1926,
        GC_EquipRune_Ret = 1927,
        GC_EquipSpecialRune_Ret = 1928,
        GC_GetNewRune = 1929,
        GC_GuaJiSet_Ret = 1930,
        GC_JieUpRune_Ret = 1931,
        GC_LevelUpRune_Ret = 1932,
        GC_NewCompound_Ret = 1933,
        GC_OpenTreasureItemPanel_Ret = 1934,
        GC_OpenTreasureShopPanel_Ret = 1935,
        GC_OpenTreasureWarehouse_Ret = 1936,
        GC_TreasureItem_Ret = 1937,
        GC_UnLockRuneHole = 1938,
    }
}
