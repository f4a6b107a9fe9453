/*
 * Wires the server-to-client message types into NetworkSystem, mapping each message's runtime Type
 * to a static Execute(object) method. Each handler in this folder casts the object with as and
 * returns when the cast or a required payload is null, so a mismatched message does nothing
 * instead of throwing. Handlers write into GameManager.gameManager.PlayerDataPool or another
 * manager before firing any CEventManager events, so UI listeners read updated state. Adding a
 * message means writing such a handler and one RegisterHandler line here.
 */
namespace Shark
{
    /// <summary>
    /// Which handler takes each server message; NetworkSystem.Init registers them.
    /// </summary>
    public static class MsgHandlerRegister
    {
        /// <summary>
        /// Each line pairs a message class, by typeof, with the Execute method group of its
        /// handler; the cast inside Execute turns the object back into that class, so the two must
        /// name the same type.
        /// </summary>
        public static void RegisterAll(NetworkSystem network)
        {
            network.RegisterHandler(typeof(Msg_Pong), MsgPongHandler.Execute);
            network.RegisterHandler(typeof(GC_CharList), GC_CharListHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncFunctionOpen), GC_SyncFunctionOpenHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncMainPlayer), GC_SyncMainPlayerHandler.Execute);
            // Pet messages: the sync replaces the whole PetData through Init, and the lines after
            // it cover experience, mounts, skills and star level.
            network.RegisterHandler(typeof(GC_SyncPetData), GC_SyncPetDataHandler.Execute);
            network.RegisterHandler(typeof(GC_PetAddExp_Ret), GC_PetAddExp_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_PetGetNewMount), GC_PetGetNewMountHandler.Execute);
            network.RegisterHandler(typeof(GC_PetSetSelMountIdx_Ret), GC_PetSetSelMountIdx_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_PetSkillLevelUp_Ret), GC_PetSkillLevelUp_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_PetMountExpire), GC_PetMountExpireHandler.Execute);
            network.RegisterHandler(typeof(GC_PetMountExpireTime), GC_PetMountExpireTimeHandler.Execute);
            network.RegisterHandler(typeof(GC_PetStarLevel_Ret), GC_PetStarLevel_RetHandler.Execute);
            // The ShengLing sync fills a part of PetData rather than a separate pool, then fires
            // only the ShengLing red-point event.
            network.RegisterHandler(typeof(GC_SyncShengLingData), GC_SyncShengLingDataHandler.Execute);
            network.RegisterHandler(typeof(GC_ShengLingUnLock_Ret), GC_ShengLingUnLock_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_ShengLingLevelUp_Ret), GC_ShengLingLevelUp_RetHandler.Execute);
            // The soul-stone sync re-initialises PetSoulStoneData from the packet.
            network.RegisterHandler(typeof(GC_SyncPetSoulStoneData), GC_SyncPetSoulStoneDataHandler.Execute);
            network.RegisterHandler(typeof(GC_AddPetSoulStone_Ret), GC_AddPetSoulStone_RetHandler.Execute);
            // The achievement update ignores a packet without Unit and passes a single unit to
            // HonorData.UpdateAchievement.
            network.RegisterHandler(typeof(GC_SyncAchievementData), GC_SyncAchievementDataHandler.Execute);
            network.RegisterHandler(typeof(GC_UpdateAchievement), GC_UpdateAchievementHandler.Execute);
            // VIP level only overwrites VipLvl; the gift list message replaces ZiXuanLiBaoData,
            // while the confirm message edits matching entries in it and changes nothing when none
            // match.
            network.RegisterHandler(typeof(GC_SyncVipLevel), GC_SyncVipLevelHandler.Execute);
            network.RegisterHandler(typeof(GC_ZiXuanLiBao_Ret), GC_ZiXuanLiBao_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_ZiXuanLiBaoConfirm_Ret), GC_ZiXuanLiBaoConfirm_RetHandler.Execute);
            // VipHaoli keeps the old data when the answer has none; VIPInvest copies all five
            // investment fields on every answer.
            network.RegisterHandler(typeof(GC_VipHaoli_Ret), GC_VipHaoli_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_VIPInvest_Ret), GC_VIPInvest_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_ShopGoods_Ret), GC_ShopGoods_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_ShopBuy_Ret), GC_ShopBuy_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_ShopRefresh_Ret), GC_ShopRefresh_RetHandler.Execute);
            // GC_UpdateItem adds plain items and updates or adds equipment by GUID, firing
            // Event_UpdateBackPackItem once per message.
            network.RegisterHandler(typeof(GC_SyncBagItems), GC_SyncBagItemsHandler.Execute);
            network.RegisterHandler(typeof(GC_UpdateItem), GC_UpdateItemHandler.Execute);
            network.RegisterHandler(typeof(GC_DelItem), GC_DelItemHandler.Execute);
            network.RegisterHandler(typeof(GC_ChengZhangLibao_Ret), GC_ChengZhangLibao_RetHandler.Execute);
            // Each ZhanLing track fires its own event only when its unlock flag or index differs
            // from what was stored.
            network.RegisterHandler(typeof(GC_ZhanLingLibao_Ret), GC_ZhanLingLibao_RetHandler.Execute);
            // Temp-combat sets PMDefence, then opens window 428 and fires Event_InitTempCobat only
            // once that window reports success.
            network.RegisterHandler(typeof(GC_SyncTempCombat), GC_SyncTempCombatHandler.Execute);
            // A LingBao unlock fires Event_LingBaoUnLockSuccess with the unit's Id, then the
            // red-point event.
            network.RegisterHandler(typeof(GC_SyncLingBaoData), GC_SyncLingBaoDataHandler.Execute);
            network.RegisterHandler(typeof(GC_UnlockLingBao_Ret), GC_UnlockLingBao_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_LingBaoLevelUp_Ret), GC_LingBaoLevelUp_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_LingBaoQiLing_Ret), GC_LingBaoQiLing_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncSoulPowerData), GC_SyncSoulPowerDataHandler.Execute);
            // Money sets one money type per message and fires no event.
            network.RegisterHandler(typeof(GC_UpdateMoney), GC_UpdateMoneyHandler.Execute);
            // The war-pet full sync sets the main player's shown pet when a main player exists,
            // then fills the pool; an update adds when the Guid is unknown and replaces otherwise.
            // The sync, update, level-up, skill, talent and array handlers all end by firing
            // Event_RedPoint_WarPetTab.
            network.RegisterHandler(typeof(GC_SyncWarPetData), GC_SyncWarPetDataHandler.Execute);
            network.RegisterHandler(typeof(GC_UpdateWarPetData), GC_UpdateWarPetDataHandler.Execute);
            network.RegisterHandler(typeof(GC_DelWarPet), GC_DelWarPetHandler.Execute);
            network.RegisterHandler(typeof(GC_WarPetLevelUp_Ret), GC_WarPetLevelUp_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_WarPetSkillLevelUp_Ret), GC_WarPetSkillLevelUp_RetHandler.Execute);
            // Skill list, talent and array-change messages copy the packet's lists into new List
            // instances before storing them.
            network.RegisterHandler(typeof(GC_SyncWarPetSkillList), GC_SyncWarPetSkillListHandler.Execute);
            network.RegisterHandler(typeof(GC_WarPetSkillForget_Ret), GC_WarPetSkillForget_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncWarPetTalent), GC_SyncWarPetTalentHandler.Execute);
            // The array sync sets CurTacticalExp from the same Data after InitPetTacticalData.
            network.RegisterHandler(typeof(GC_SyncWarPetArray), GC_SyncWarPetArrayHandler.Execute);
            network.RegisterHandler(typeof(GC_WarPetArrayChange), GC_WarPetArrayChangeHandler.Execute);
            network.RegisterHandler(typeof(GC_AddWarPetEquip), GC_AddWarPetEquipHandler.Execute);
            network.RegisterHandler(typeof(GC_StrengthenLevelUp_Ret), GC_StrengthenLevelUp_RetHandler.Execute);
            // Melting only records the returned item ids in WarPetData and fires no event.
            network.RegisterHandler(typeof(GC_WarPetRongLian_Ret), GC_WarPetRongLian_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncJieYuanData), GC_SyncJieYuanDataHandler.Execute);
            network.RegisterHandler(typeof(GC_JieYuanCompound_Ret), GC_JieYuanCompound_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_LifeSkillLearn_Ret), GC_LifeSkillLearn_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_LifeSkillMake_Ret), GC_LifeSkillMake_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncLifeSkillData), GC_SyncLifeSkillDataHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncLingGangXuLing), GC_SyncLingGangXuLingHandler.Execute);
            network.RegisterHandler(typeof(GC_LingGangXuLingLvUp_Ret), GC_LingGangXuLingLvUp_RetHandler.Execute);
            // A ranking update whose RankId has no table row, which UpdateKaiFuPaiHangRank reports
            // by returning below zero, logs a warning and fires nothing.
            network.RegisterHandler(typeof(GC_InitKaiFuPaiHangRankInfo), GC_InitKaiFuPaiHangRankInfoHandler.Execute);
            network.RegisterHandler(typeof(GC_UpdateKaiFuPaiHangRank), GC_UpdateKaiFuPaiHangRankHandler.Execute);
            network.RegisterHandler(typeof(GC_RequestShenYuRechargeRank_Ret), GC_RequestShenYuRechargeRank_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_ShenYuRechargeRankAward_Ret), GC_ShenYuRechargeRankAward_RetHandler.Execute);
            // The ShenYu full sync clears and rebuilds the reward list; a flag update replaces one
            // flag at the given Index.
            network.RegisterHandler(typeof(GC_SyncShenYuData), GC_SyncShenYuDataHandler.Execute);
            network.RegisterHandler(typeof(GC_UpdateShenYuFlag), GC_UpdateShenYuFlagHandler.Execute);
            // Both XingYu handlers return at once when XingYuRacingManager is null; the occupy
            // message fires Event_UpdateXingYuData before Event_UpdateOccupyStar.
            network.RegisterHandler(typeof(GC_SyncXingYuData), GC_SyncXingYuDataHandler.Execute);
            network.RegisterHandler(typeof(GC_XingYuOccupyStar), GC_XingYuOccupyStarHandler.Execute);
            network.RegisterHandler(typeof(GC_SyncMaiDianStarSoul), GC_SyncMaiDianStarSoulHandler.Execute);
            network.RegisterHandler(typeof(GC_MaiDianSuit_Ret), GC_MaiDianSuit_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_ServerConfig), GC_ServerConfigHandler.Execute);
            // Mission data and flag updates walk Ids and Values in parallel up to the shorter
            // list: 5 ids with 4 values set 4 entries and drop the fifth id.
            network.RegisterHandler(typeof(GC_UpdateMissionData), GC_UpdateMissionDataHandler.Execute);
            network.RegisterHandler(typeof(GC_UpdateMissionFlag), GC_UpdateMissionFlagHandler.Execute);
            network.RegisterHandler(typeof(GC_AbandonMission), GC_AbandonMissionHandler.Execute);
            network.RegisterHandler(typeof(GC_RankListRet), GC_RankListRetHandler.Execute);
            network.RegisterHandler(typeof(GC_RankViewPlayerInfo), GC_RankViewPlayerInfoHandler.Execute);
            // A gained wing fires Event_UpdateWingChange only when its Tab_WingTransmog row is
            // absent or its UnlockType is not 1; a star-level change fires it every time, with the
            // current WingId.
            network.RegisterHandler(typeof(GC_SyncWingData), GC_SyncWingDataHandler.Execute);
            network.RegisterHandler(typeof(GC_WingPractise_Ret), GC_WingPractise_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_WingChange_Ret), GC_WingChange_RetHandler.Execute);
            network.RegisterHandler(typeof(GC_UpdateWingUnit), GC_UpdateWingUnitHandler.Execute);
            network.RegisterHandler(typeof(GC_DelWingUnit), GC_DelWingUnitHandler.Execute);
            network.RegisterHandler(typeof(GC_WingStarLevel), GC_WingStarLevelHandler.Execute);
        }
    }
}
