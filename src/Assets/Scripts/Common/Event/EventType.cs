/* ********************************************************************** 
* 描 述: 事件类型（用于UI通用的，非特殊的逻辑）
* ***********************************************************************
*/
public enum EEventType
{
    /// <summary>
    /// Zero is what C# gives any EEventType field, array slot or default(EEventType) that was never
    /// assigned, so an event variable nobody set reads as this member. A cast such as
    /// (EEventType)(-1) or (EEventType)100000 does not throw. It yields an unnamed value whose
    /// ToString() is just the digits, so any integer arriving from outside has to be range-checked
    /// by the code that casts it.
    /// </summary>
    Event_NONE = 0,
    /// <summary>
    /// Each "0 + n" initializer is a constant expression folded at compile time, so this member is
    /// exactly 1. The explicitly initialized members down to Event_CheckTargetInfo_Other keep their
    /// numbers even if their lines are reordered among themselves.
    /// </summary>
    Event_LoginSuccess = 0 + 1,

    /// <summary>
    /// With explicit values 2, 3 and 4, these three members do not depend on their neighbours.
    /// Deleting Event_LoginSuccess would leave them unchanged, unlike the implicitly numbered
    /// members further down, which all move when anything above them changes.
    /// </summary>
    Event_UpdateMainPlayerHp = 0 + 2,
    Event_UpdateMainPlayerLevel = 0 + 3,
    Event_UpdateMainPlayerChangeJobName = 0 + 4,

    /// <summary>
    /// Value 5. Blank lines and comments between members never use up an enum value; only declared
    /// members do.
    /// </summary>
    Event_UpdateExpLabel = 0 + 5,

    /// <summary>
    /// Values 6 and 7. The _Other member is a separate constant, not a flag added to the plain one,
    /// so an equality test against one never matches the other.
    /// </summary>
    Event_UpdateTargetInfo  = 0 + 6,
    Event_UpdateTargetInfo_Other = 0 + 7,
    Event_UpdateTargetLevel = 0 + 8,
    /// <summary>
    /// Values 9 and 10, the same plain-and-_Other pairing as the target-info pair above, with its
    /// own two constants.
    /// </summary>
    Event_UpdateTargetHp = 0 + 9,
    Event_UpdateTargetHp_Other = 0 + 10,
    /// <summary>
    /// Values 11 and 12. Add and Delete are two independent constants; no bit or offset in the
    /// value links them.
    /// </summary>
    Event_AddTargetImpact = 0 + 11,
    Event_DeleteTargetImpact = 0 + 12,

    /// <summary>
    /// 13 is the last value in the opening explicit run. The next member has no initializer, so its
    /// number comes from this one.
    /// </summary>
    Event_CheckTargetInfo_Other = 0 + 13,
    /// <summary>
    /// With no initializer this takes the previous value plus one: 13 + 1 = 14. Only its position
    /// after Event_CheckTargetInfo_Other fixes it, so moving either line changes it.
    /// </summary>
    Event_LookTargetInfo_Other,


    /// <summary>
    /// Explicitly 15, which equals Event_LookTargetInfo_Other + 1, so the sequence has neither a
    /// gap nor a repeat here. A member inserted below Event_LookTargetInfo_Other and above this
    /// line would also get 15. C# accepts duplicate enum values, but a switch listing both names
    /// then fails to compile with a duplicate case label, and ToString() of 15 could print either
    /// name.
    /// </summary>
    Event_SkillUse =  0 + 15,


    /// <summary>
    /// From here to the end no member has an initializer, so each value is the previous one plus
    /// one: 15 + 1 = 16. Inserting or removing any member below this point renumbers every member
    /// after it. Any integer that was stored, logged or sent and later cast back would then name a
    /// different event.
    /// </summary>
    Event_AutoCombatStatus,        //处理自动战斗UI
    Event_TempManualStatus,        //短时间内转为手动
    /// <summary>
    /// 18, after Event_AutoCombatStatus at 16 and Event_TempManualStatus at 17.
    /// </summary>
    Event_UpdateAp, //更新AP
    /// <summary>
    /// 19. The values are plain consecutive integers and the enum carries no [Flags] attribute, so
    /// OR-ing members does not combine them. Event_UpdateAp | Event_ResetApMax is 18 | 19 = 19,
    /// which is simply this member again.
    /// </summary>
    Event_ResetApMax,//重置最大AP值


    /// <summary>
    /// 20. The two blank lines above do not advance the counter, so this is Event_ResetApMax + 1.
    /// </summary>
    Event_CloseRelifeUI, //关闭复活界面

    Event_UpdateMiniMap,//更新小地图

    Event_MainChatBtnOpt,//主界面 聊天按键操作
    Event_OnOpenMiniMap,//打开地图
    /// <summary>
    /// 24 closes the three-member group that starts with Event_MainChatBtnOpt at 22.
    /// Event_UpdateMiniMap at 21 sits just before it.
    /// </summary>
    Event_ChangeMiniMapTuTengEffect, //更改土腾效果


    Event_UpdateSkillLevelUpItem, //刷新技能升级用道具
    Event_UpdateSTLevelUpItem, //刷新技能升级突破用道具
    Event_UpdateSkillLevelUpPanelMoney,
    /// <summary>
    /// The four skill members here run from 25 to 28 in declared order, so this one is 28. Swapping
    /// two of these lines swaps their values.
    /// </summary>
    Event_UpdateSkillInfo, //刷新技能信息

    Event_UpdateMissionShortcut,//主线任务更新
    Event_UpdateMissionState,
    Event_UpdateMissionParam,
    Event_UpdateMissionList,
    /// <summary>
    /// 33. The five mission members above run from 29 through 33 with no gap, because nothing else
    /// is declared between them.
    /// </summary>
    Event_SetOtherMissionParam,

    Event_UpdateCSMission,//CS任务UI
    Event_CloseCSMission,//关闭CS任务UI
    /// <summary>
    /// 36, after Event_UpdateCSMission at 34 and Event_CloseCSMission at 35.
    /// </summary>
    Event_MissionComplete,

    Event_CloseCS, //拓展CS任务取消任务
    /// <summary>
    /// 38. Close and Open here are adjacent values, 37 and 38, but nothing in the type ties them
    /// together beyond their order.
    /// </summary>
    Event_OpenCS, //拓展CS任务取消任务

    Event_AddTmpSkill,
    /// <summary>
    /// 40. This shows why members must not be combined bitwise: Event_AddTmpSkill |
    /// Event_DeleteTmpSkill is 39 | 40 = 47, which is Event_UpdateMainPropertyExp, a member from an
    /// unrelated group further down.
    /// </summary>
    Event_DeleteTmpSkill,



    /// <summary>
    /// 41. The three blank lines above leave the count at Event_DeleteTmpSkill + 1.
    /// </summary>
    Event_CloseActivityMenuRedPoint,
    
    Event_InitLimitActivityOpen,//初始化活动开启状态
    Event_AddPlayMethodChat,//体验通知
    

    Event_InitFIFAExchange, //FIFA兑换币初始化

    Event_InitItemMissionByClass, //道具寻路
    /// <summary>
    /// 46, directly after Event_InitItemMissionByClass at 45. The two are adjacent only because
    /// nothing is declared between them.
    /// </summary>
    Event_InitItemMissionById, //道具寻路（特殊的）



    /// <summary>
    /// 47 begins a run of six adjacent members that ends at 52 with
    /// Event_UpdateMainPropertyVitality. Because they are contiguous, the run can be tested as a
    /// range from this member to that one, but only while no member is inserted inside it.
    /// </summary>
    Event_UpdateMainPropertyExp, //刷新经脉经验值
    Event_UpdateMainPropertyPhysicPower, //刷新体魄
    Event_UpdateMainPropertyNormalPropertis, //刷新基本属性
    Event_UpdateMainPropertyAdvancedPropertis, //刷新进阶属性
    Event_UpdateMainPropertyFiveElemPropertis, //刷新五行属性
    /// <summary>
    /// 52 ends the run opened by Event_UpdateMainPropertyExp. Event_UpdateVitality and
    /// Event_UpdateMainVitality, declared much further down, are different constants outside this
    /// range.
    /// </summary>
    Event_UpdateMainPropertyVitality, //刷新活力
    
    /// <summary>
    /// 53 starts fourteen consecutive card members that end at 66 with
    /// Event_UpdateCardInfoInStarPicturePanel.
    /// </summary>
    Event_AllCardsCacheUpdate,
    Event_CardItemInfoUpdate,
    Event_ChapterDetailInfoInit,
    Event_UpdateCardScore,
    Event_UpdateMainCardCount,
    Event_UpdateSingleCardCount,
    Event_UpdateSingleLightenState,
    Event_UpdateStarPictureItemRedraw,
    Event_UpdateStarPictureDlgRedraw,
    Event_UpdateStarPictureExtraProperty,
    Event_UpdateStarPictureChallengeInfo,
    Event_UpdateChapterStarPictureLightenedCount,
    Event_UpdateCardGMCommand,
    /// <summary>
    /// 66, the fourteenth member counted from Event_AllCardsCacheUpdate at 53.
    /// </summary>
    Event_UpdateCardInfoInStarPicturePanel,

    Event_SetNpcScriptRequst,//设置NPC脚本数据
    Event_SetNpcData,//设置NPC脚本值
    Event_OpenMissionDialog,
    /// <summary>
    /// 70. The four members from Event_SetNpcScriptRequst to here span 67 to 70.
    /// </summary>
    Event_OpenMissionStory,
   
    Event_ShowTxtStory,
    Event_ShowFubenStory,

    /// <summary>
    /// 73, one past Event_ShowFubenStory at 72. The three blank lines below take no values.
    /// </summary>
    Event_USStoryPurseControl,



    /// <summary>
    /// 74 opens ten adjacent members that end at 83 with Event_ShowShenPuJinHuaPanel.
    /// </summary>
    Event_StarSoulLevelUp, //星魂升级
    Event_ShowStarSoul, //显示星魂界面
    Event_UpdateStarSoulTabRedPoint,
    Event_ShowStarSoulSkillTip, //星魂技能tip
    Event_ShowNormalPassiveSkill, //显示被动技能TAB
    Event_ShowNormalBloodSkill,//妖灵星魂
    Event_ShowBloodSkill,//显示血脉技能TAB
    Event_ShowShenShouSkill, //显示神兽技能TAB
    Event_ShowPassiveSkillPanel, //显示被动技能界面
    Event_ShowShenPuJinHuaPanel, //显示神谱进化界面

    /// <summary>
    /// 84, directly after Event_ShowShenPuJinHuaPanel at 83, even though a blank line separates the
    /// groups.
    /// </summary>
    Event_UpdateHunJiangUI, //更新魂匣UI
    Event_StarSoulCloseJiBanSkillTips, //星魂关闭羁绊TIP
    Event_UpdateStarSoulInfo,//刷新星魂信息
    Event_OpenStarSoulPanel, //打开星魂面板
    Event_ResetStarSoulSC, //重置星魂所选项
    Event_UpdateHunJiangYokeInfo,
    Event_UpdateHunJiangSoulInfo,
    Event_UpdateHunJiangSoulItemInfo,
    Event_UpdateHunJiangBattleInfo,
    /// <summary>
    /// 93 is the last of the ten members counted from Event_UpdateHunJiangUI at 84.
    /// </summary>
    Event_UpdateHunJiangBattleUnlockInfo,

    Event_FlyShowSkyUI,   //显示地图天空控制界面
    Event_UpdateFlySpeedup,  //显示天空一键加速界面
    Event_FlyShowLandUI,  //显示地上控制界面
    /// <summary>
    /// 97, after the three Fly members at 94, 95 and 96.
    /// </summary>
    Event_IsOpenlyBtn,   //显示是否开启灵兽/坐骑

    Event_UpdateBindGold,   //刷新元宝
    Event_UpdateUnBindGold,   //刷新非元宝
    /// <summary>
    /// 100. Event_UpdateBindGold is 98 and Event_UpdateUnBindGold 99, so this member lands on the
    /// first three-digit value.
    /// </summary>
    Event_UpdateYuanBao,   //刷新创游币
    Event_UpdateBindYuanBao,   //刷新创游币
    Event_UpdateSense,   //刷新三昧之力
    Event_UpdatePetPoint,//刷新灵兽之力
    Event_UpdateGuildMoney,//刷新宗会资金
    Event_UpdataChivalrousMoney,//刷新侠义值
    Event_UpdateRuneSpar,//刷新符文灵气
    Event_UpdateRuneExp,//刷新符文精华
    Event_UpdataPvpMoney,//刷新PVP货币获得
    Event_UpdataTeamMoney,//刷新组队货币获得
    Event_UpdataJuHunExp,//刷新聚魂经验
    Event_UpdataCopySceneScore,//刷新副本积分
    Event_UpdataJuHunStone, //刷新聚魂石
    Event_UpdataJuHunSpar,//刷新器灵
    Event_UpdateWuHunNewPoint, // 更新成长值
    /// <summary>
    /// 115. The next member sits under a banner comment and still takes the very next value, 116.
    /// Comment blocks and banner lines around groups never reserve numbers.
    /// </summary>
    Event_UpdateFuLingMoney,

    /****************背包UI***************/
    Event_UpdateBagSize, //刷新背包大小（扩展）
    Event_UpdateToAddBackPackCapacity, //刷新背包容量
    Event_UpdateBackPackItem, //刷新单个道具
    Event_UpdateEquipedEquip, //刷新单个已装备的装备
    Event_UpdateEquipedAndUnEquiped, //刷新单个装备在已装备和为装备之间移动
    Event_UpdateUnEquiped, //刷新单个未装备
    Event_UpdateItemCD, //刷新单个道具CD
    Event_AddItem, //添加道具
    Event_SortItemBag,
    /// <summary>
    /// 125 is the tenth member counted from Event_UpdateBagSize at 116. The closing banner below is
    /// only a comment, so Event_UpdateItem continues at 126.
    /// </summary>
    Event_UpdateTmpBagItem, //刷新临时背包道具
    /***********************************/

    Event_UpdateItem,  //刷新背包道具（整理）
    /// <summary>
    /// 127, right after Event_UpdateItem at 126.
    /// </summary>
    Event_SplitItem,  //拆分

    Event_ShowItemInBag,//从背包显示道具 图标
    Event_UpdateBagSetUpTempList,//更新背包设置 临时列表
    /// <summary>
    /// 130. The three bag-setup members run from 128 to 130.
    /// </summary>
    Event_ClearBagSetUpTempList,//清除背包设置 临时列表

    //打开等待界面
    Event_SetProgressBar,
    Event_SetProgressBarAlpha,
    Event_InitProgressBtn,
    Event_BreakProgressBar,
    Event_SetProgressBarDelegate,
    Event_ProgressBarOpenNotify,
    /// <summary>
    /// 137. Event_SetProgressBar, declared just under the comment above it, is 131, and the seven
    /// progress-bar members run up to this one.
    /// </summary>
    Event_FinishProgressBar,

    /**********************战力相关******************/
    Event_CombatPower, //刷新战力
    /**********************修为相关******************/
    Event_UpdateRealmLevel,  //刷新修为等级
    Event_UpdateRealmExp,  //刷新修为经验
    /// <summary>
    /// 141. Event_CombatPower is 138, Event_UpdateRealmLevel 139 and Event_UpdateRealmExp 140, each
    /// following the previous member whether or not a banner comment sits between them.
    /// </summary>
    Event_UpdateRealmItemCost,  //刷新修为消耗
    /*评价UI*/
    Event_PanelsCall,//各个面板的调用

    //红点提示
    Event_ShowRedPointOnSwitchUI,//显示切换装备界面的红点
    /// <summary>
    /// 144. Event_PanelsCall is 142, and Event_ShowRedPointOnSwitchUI, declared under the comment
    /// above it, is 143.
    /// </summary>
    Event_ShowSmeltBodyOnSwitchUI,//显示切换装备界面的升级的红点
    

    //商店相关
    Event_ShopBuy,//买的
    Event_ExShopBuy,//道具兑换
    Event_ExShopBuyTab,
    Event_ExShopOpenTab,
    Event_ExShopOpen,
    Event_ShopRedPoint,//红点
    Event_ShopSell,//卖的
    Event_ShopTypeBtnList,
    Event_ShopCheng,
    Event_ShopJifen,
    /// <summary>
    /// 155 is the eleventh shop member counted from Event_ShopBuy at 145.
    /// </summary>
    Event_ShopRefresh,

    Event_OpenKeyBoard, //打开日期面板
    Event_GetKeyBoardNum, //获得日期面板选择日期
    Event_GetKeyBoardBack, //返回 之前按下的键（1，2，3，4...）
    /// <summary>
    /// 159 closes the four keyboard members that start at 156.
    /// </summary>
    Event_GetKeyBoardSumbit, //提交 之前按下的键（1，2，3，4...）

    Event_MoneyChangeBox,

    /// <summary>
    /// 161. Event_MoneyChangeBox is 160, and the blank line between the two does not advance the
    /// count.
    /// </summary>
    Event_MoneyCangePanel,

    /*****************自动升级*********************/
    Event_ShowRedPointOnRoleBtn,
    /// <summary>
    /// 163, one after Event_ShowRedPointOnRoleBtn, which follows the banner comment at 162.
    /// </summary>
    Event_ShowRedPointOnBlood,//x血脉
    Event_ShowRedPointOnRealmBtn,
    Event_ShowRedPointOnSkillBtn,
    Event_ShowRedPointOnGuildBtn,
    Event_ShowRedPointOnMailBtn,
    Event_ShowRedPointOnTattooBtn, //显示纹身红点
    Event_UpdatePetRedPoint,
    Event_ShowRedPointOnCardBtn, //显示卡牌红点
    /// <summary>
    /// 171 is the last of the nine members from Event_ShowRedPointOnRoleBtn at 162.
    /// </summary>
    Event_CheckChapterTabRedPoint,//检测章节是否有红点

    Event_ShowRedPointOnWingBtn,
    Event_UpdateBreakInfoByBatchBreakOpr,
    Event_DelPetMount,
    /// <summary>
    /// 175. The four members from Event_ShowRedPointOnWingBtn at 172 end here.
    /// </summary>
    Event_SetCuiTiMoneys,//更新锤体界面消耗

    /*火冰盾蓄力动画播放*/
    Event_ShowCollectIcon,

    /****************锤体界面   start***************/
    Event_SmeltBody,//锤体升级
    /// <summary>
    /// 178. Event_ShowCollectIcon is 176 and Event_SmeltBody 177, both declared directly under
    /// comment lines.
    /// </summary>
    Event_SmeltBodyForQuenchLevel,//(替代锤体)淬体升级
    Event_SmeltBodyCriticalTips, //淬体暴击TIP
    Event_SmeltBodyUpgrade, //淬体升级
    Event_SmeltBodyElementUpgrade, //淬体五行升级
    /// <summary>
    /// 182. The start and end banners around this block are plain comments and create no scope and
    /// no reserved range.
    /// </summary>
    Event_SmeltBodyCloseAttrEx, //淬体界面点击关闭属性加成
    /****************锤体界面   end***************/

    /****************神装强化   start***************/
    Event_GodEquipStrengthen,
    /// <summary>
    /// 184, following Event_GodEquipStrengthen at 183.
    /// </summary>
    Event_GodEquipStrengthenNew, //神装强化
    Event_GodEquipStrSucc, //神装鉴定成功
    Event_GodEquipSop, //神装SOP
    Event_GodEquipSopSave,
    Event_GodEquipSopThree, //神装SOPThree
    Event_GodEquipShopBackToSopThree, //神装SOP返回
    Event_GodEquipAddExAttr, //神装预览扩展属性
    Event_GodEquipShopCallBackToExtend, //神装预览扩展属性

    Event_GodEquipChangeAttr,
    Event_GodEquipShowEquipsList,
    Event_GodEquipCloseEquipsList,
    
    Event_GodEquipChangeToExtend,
    Event_GodEquipShopChangeToExtend,
    /// <summary>
    /// 197 is the fifteenth member counted from Event_GodEquipStrengthen at 183.
    /// </summary>
    Event_BagToGodEquip,
    /**************神装强化  end***************/

    Event_EquipHandMade,//手工合成

    /**************纹身  end***************/
    //战神培养丹升级父面板
    Event_UpdateWingPromoteItemCost,//道具数量
    /// <summary>
    /// 200. Event_EquipHandMade is 198 and Event_UpdateWingPromoteItemCost 199.
    /// </summary>
    Event_UpdateWingPromoteLevel,//等级
    Event_UpdateWingPromoteExp,//经验
    Event_UpdateWingChange,//更新进阶图标
    Event_UpdateWingPanelBindMoney,//绑定元宝
    Event_UpdateWingPanelGoldMoney,//非绑定元宝
    Event_UpdateWingPanelBreakBtnState,//更新突破按键状态
    /// <summary>
    /// 206 closes the seven wing members that start at 199.
    /// </summary>
    Event_UpdateWingPromoteProgress,//更新战神升级的进度条

    Event_TatooLevelUp, //纹身等级提升
    Event_TattooHandmadePanel,//纹身手工合成

    /*纹身快速合成*/
    Event_UpdateQuickCompoundPanelBindMoney,//绑定元宝
    Event_UpdateDiamondShopList,//更新钻石商品列表
    Event_UpdateQuickCompoundTargetDiamondInfo,//更新快速合成右边的目标钻石
    Event_UpdateQuickCompoundMaterialInfo,//更新快速合成左边选择的合成材料
    Event_UpdateQuickCompoundMoneyCost,//更新消耗的金钱

    Event_QuickCompoundRequestShopList,//请求商店商品列表

    Event_UpdateQuickCompoundByResult,//抽取合成结果，并更新快速合成里的右边钻石随机出

    /// <summary>
    /// 216. The quick-compound members from Event_UpdateQuickCompoundPanelBindMoney at 209 run
    /// through 215 just above.
    /// </summary>
    Event_CloseTattooPanel,//关闭纹身界面

    /*纹身SOP*/
    Event_SopChangeTab,//SOP->SOPThree
    Event_SopThreeCallBackTab,

    /// <summary>
    /// 219. Event_SopChangeTab is 217 and Event_SopThreeCallBackTab 218.
    /// </summary>
    Event_UpdateDiamondInlayInfo,//更新纹身镶嵌界面的信息

    /*纹身镶嵌*/
    Event_UpdateDiamondTakeOffInfoForInlayPanel,//更新纹身镶嵌界面的可镶嵌钻石的信息
    Event_UpdateDiamondTakeOffInfoForQuickCompoundPanel,//更新纹身镶嵌界面的可快速合成的钻石的信息
    Event_UpdateNormalCompoundInfo,//更新纹身转换界面的信息

    /*纹身快速合成与手工合成切换*/
    Event_SetTattooPanelActiveTab,//设置TAB

    Event_SetNormalCompoundPanelTarget,//设置手工合成目标钻石

    Event_UpdateNormalCompoundMaterialInfo,//更新手工合成材料列表
    /// <summary>
    /// 226. Event_UpdateDiamondTakeOffInfoForInlayPanel is 220 and Event_SetTattooPanelActiveTab
    /// 223, both under banner comments.
    /// </summary>
    Event_SelectSecondCompoundType,//选择二级分类的类型（紫色，蓝色，绿色）

    //宠物信息刷新
    Event_UpdatePetData,
    Event_UpdatePetAttr,
    Event_PetGetNewMount,
    Event_PetChangeSelMoutIdx,
    Event_PetSkillLevelUp,
    Event_GetNewPetSkill,
    /// <summary>
    /// 233 is the seventh member counted from Event_UpdatePetData at 227.
    /// </summary>
    Event_AddPetSoulStone,

    /*生活技能*/
    Event_UpdateLifeSkillPanelMoney,  //货币
    Event_UpdateLifeSkillPanelGuildContribute,//工会贡献
    Event_UpdateLifeSkillPanelByLearn,  //学习
    /// <summary>
    /// 237. The four life-skill members run from 234 to 237.
    /// </summary>
    Event_UpdateLifeSkillPanelByMake,  //制作
    
    /*商城-----商城模块共用的消息，主界面，帮会界面*/
    Event_ChangeToBindMoney,                //切换到绑元购买
    Event_ChangeToUnBindMoney,              //切换到非绑元购买
    Event_ChangeToBindMoneyAfter,           //切换绑元购买后
    Event_ChangeToUnBindMoneyAfter,         //切换非绑元购买后
    Event_ChangeShopMoney,                  //切换购买类型（元宝，货币）
    Event_ChangeShopBindMoney,              //显示绑元购买价钱
    Event_ChangeShopUnBindMoney,            //显示非绑元购买价钱
    Event_ChangeSHopYuanBao,                //显示元宝购买
    /// <summary>
    /// 246. The nine shop-currency members run from 238 to 246, and the End marker below is only a
    /// comment.
    /// </summary>
    Event_ChangeTabToShopMoney,             //刷新商城绑元显示
    /*End*/

    //好友相关
    Event_UpdateSearchFriend, //查找好友信息
    Event_UpdateAddFreiendPanel,
    Event_UpdateFriend,  //刷新好友列表
    Event_UpdateRecent,  //刷新最近联系人列表
    Event_UpdateBlackName,
    Event_UpdateFriendMessage,
    Event_UpdateSearchByNameOrGuid,
    Event_UpdateSearchByRecommend,  //刷新推荐添加
    Event_DoSendMessageTroubleOperation,
    Event_DoSendGiftTroubleOperation,
    Event_JumoToSendGiftPanel,
    Event_JumoToFriendPanel,
    Event_UpdateAllGift,
    Event_ClearCacheGift,
    Event_UpdateSendItemCount,
    /// <summary>
    /// 262, the sixteenth member counted from Event_UpdateSearchFriend at 247.
    /// </summary>
    Event_SetRedPointActive,  //设置新消息提醒
    

    Event_SetNotSelectFriend,  //设置好友没有选择  清零
    Event_SetNotSelectPeople,

    Event_ShowSendMessageUI,  //显示发送信息UI

    Event_SetInfoToSendMessagePanel,  //设置发送面板的信息，头像，姓名 等级
  
    Event_SetSelectFriendGuid,  //设置选择的好友条目下表
    Event_SetSelectPeopleGuid,

    Event_SetSysMsgNotSelect,  //设置没有点击系统消息的条目
   
    /// <summary>
    /// 270 ends the friend members that start at 247.
    /// </summary>
    Event_SyncRecnetList,  //更新最近联系人列表

    /*******************************未读触发事件*************************************************/
    Event_AddOrDelPanel,  //有新消息时，触发UI界面

    
 

    Event_SetOutLine, //设置state状态
    /// <summary>
    /// 273. Event_AddOrDelPanel, declared under the banner comment, is 271 and Event_SetOutLine is
    /// 272.
    /// </summary>
    Event_SetOutLineInfo, //更新条目状态



    Event_CloseBtnFalse, //关界面按键
    /// <summary>
    /// 275. The members below are spread over many blank and comment lines, but each one still
    /// takes just the next integer.
    /// </summary>
    Event_CloseBtnTrue, //开界面按键


    //关闭
    Event_CloseSendMessagePanel,

    //显示系统消息
    Event_ShowSystemMessagePanel,

    //显示好友提示
    Event_ShowFriendNotice,

    //关闭好友提示
    Event_CloseFriendNotice,

    //清空点击的
    Event_ClearSystemItemSelect,







    //清理邮件
    Event_CleanUpMailUI,

    //更新邮件
    Event_UpdateMails,

    //显示邮件
    Event_ShowMails,

    //拿到附件
    Event_ShowAttachment,

    //全部领取
    Event_GetAllMails,

    //打开邮件后进行邮件信息刷新
    Event_OpenMail,

    //打开邮件后直接领取附件
    Event_GetMailAttachment,  

    /// <summary>
    /// 288. The twelve members declared between Event_CloseBtnTrue and this one, each under its own
    /// comment line, take 276 through 287.
    /// </summary>
    Event_LeaveForMailNpc,

    /// <summary>
    /// 289, following Event_LeaveForMailNpc at 288.
    /// </summary>
    Event_SetMailPointActive,  //设置新消息提醒  和好友的冲突了


    /*********红点提示******/
    Event_RefreshChatMailPoint,
    /// <summary>
    /// 291. Event_RefreshChatMailPoint is 290.
    /// </summary>
    Event_RefreshFriendMailPoint,


    /***下发数据选择数据 刷新右侧***/
    Event_SelectMail,

    
    //宗会
    Event_GetAllGuilds,
    /// <summary>
    /// 294, after Event_SelectMail at 292 and Event_GetAllGuilds at 293.
    /// </summary>
    Event_GetAllGuildMems,
    Event_ShowGuildList,
    Event_CloseGuild,
    Event_SwitchRightTabBtns,
    Event_TeamPanelHaveExGroupClicked,
    Event_GuildRefreshForMemberAndTeam,
    Event_GuildMemberItemClickedGameobject,
    Event_GuildClickedGameObject,
    Event_CreateGuild,
    Event_RefreshChampionReward,
    Event_CreateGuildAddMoney,
    Event_GuildInfo,
    Event_GuildMember,
    Event_GetSearchGuild,
    
    Event_ApplyGuild,
    Event_QuitGuild,
    /// <summary>
    /// 310. Event_ApplyGuild is 308 and Event_QuitGuild 309.
    /// </summary>
    Event_ChiefQuitGuild,

    Event_QuickApplyGuild,

    Event_SetGuildWx,
    Event_EneterScene,
    Event_SetGuildDesc,
    Event_SetGuildName,
    Event_OnClickGuildListItem,
    Event_OnClickGuildMemItem,
    Event_OnClickGuildGroupItem,
    Event_ShowProposersList,
    Event_ClearProposersList,
    Event_SetAutoAccept,
    Event_ShowAnnouncementList,
    Event_ChangeGuildPosition,
    Event_ChangeGuildPositionForTeam,
    /// <summary>
    /// 325 ends the fourteen members starting at Event_SetGuildWx, which is 312.
    /// </summary>
    Event_DelelteGuildMember,
    
    Event_AddPlayerToGuild,
    Event_RefusePlayerToGuild,
    
    Event_OnClickGroupMemItem,
    Event_ApplyPlayerGuildGroup,
    Event_GetGuildGroups,
    Event_QuitGuildGroup,
    Event_GetGroupProposersList,
    Event_AgreeJionGroup,
    Event_RefuseJionGroup,
    Event_ClearGroupProposer,
    Event_ChangeMemGroup,
    Event_DisbandGuild,
    Event_UpgradeGuild,
    Event_UpgradeGuildEffect,

    Event_DonateGuildFood,
    Event_OpenGuildFoodDonateUI,
    Event_OnClickDonateFoodBtn,

    Event_UpgradeGuildFormation,
    /// <summary>
    /// 344. Event_UpgradeGuildFormation is 343.
    /// </summary>
    Event_UpdateGuildNameBoard,
    
        //宗会临时属性
    Event_GuildTemporaryAttrList_Ret,
    Event_GuildTemporaryAttrDonate_Ret,
    Event_GuildTemporaryAttrRequest_Ret,
    Event_GuildTemporaryAttrMember_Ret,
    /// <summary>
    /// 349 is the fifth of the temporary-attribute members, which begin at 345 with
    /// Event_GuildTemporaryAttrList_Ret. The _Ret suffix is only part of the identifier.
    /// </summary>
    Event_GuildTemporaryAttrItemsTip,

    Event_ChangeGuildChooseTabRed,
    Event_ChangeGuildSwitchRed,
    Event_ChangeGuildMemberApplyRed,
    Event_ChangeGuildGroupRed,
    Event_ChangeGuildWelfareRed,

    Event_GetGuildSharedRed,


    Event_InvitedPlayerGuildGroup_Ret,
    Event_InviteGuildGroupToPlayer_Ret,
    Event_InvitedPlayerGuild_Ret,
    /// <summary>
    /// 359. The four invite members run from 356 to 359.
    /// </summary>
    Event_InviteGuildToPlayer_Ret,

    Event_DonateGuildBossItem,
    Event_StartGuildBoss,

    Event_SendGuildLuckyPacket,
    Event_OpenGuildLuckyPacket,
    Event_CheckGuildLuckyPacket,
    Event_ShareGuildLuckyPacket,
    Event_RefreshGuildBossAlert,

    /// <summary>
    /// 367. The next three members, each alone under a comment, are 368, 369 and 370.
    /// </summary>
    Event_RefreshGuildFormationAlert,

    /***好友***/
    Event_PlayerIsOnLine,

    /***星图***/
    Event_SelectStarSkyIndex,

    /****拍卖会****/
    Event_UpdateAuctionBag,
    Event_SetRecommendPrices,
    Event_SetRecommendPricesForFurlItem,
    Event_UpdateAuctionItemCount,
    Event_ChoseNumBoard,
    Event_SetRareItemStallPrices,
    Event_UpdateMySaleItem,
    Event_UpdateAuctionBackPack,
    Event_UpdateOtherPlayerSaleItem,
    Event_UpdateOtherPlayerSellItem,
    Event_SetSellCurrentItemOrEquipInfo,
    Event_SetSellFurlItemInfo,
    Event_ChoseOtherSalePanel,
    Event_SetSoldOutFurlItemPrices,
    Event_SetSoldOutItemOrEquipPrices,
    Event_SetSoldOutRareItemOrEquipPrices,
    Event_ShowAfterSaleTitle,
    Event_SetPositionZero,
    Event_MoveOutBackPack,
    Event_InitAuctionItemTip,
    Event_InitAuctionEquipTip,
    /// <summary>
    /// 391 is the twenty-first member counted from Event_UpdateAuctionBag at 370.
    /// </summary>
    Event_InitAuctionBuyTip,

    Event_UpdateEquipSfit,
    Event_UpdateItemSfit,
    Event_UpdateEquipSfit_BenYuan,

    /// <summary>
    /// 395, after the three sift members at 392, 393 and 394. Event_UpdateEquipSfit_GuShenDiamond,
    /// declared far below, is not in that span, so a range from Event_UpdateEquipSfit to
    /// Event_UpdateEquipSfit_BenYuan does not include it.
    /// </summary>
    Event_CloseSiftPanel,
    Event_SetFirstTypeSelectAllFalse, //首次设置下添加选择状态
    Event_ResetFirstType,////重置第一层
    Event_SetSecondTypeSelectAllFalse,
    Event_ShowSecondPanel,
    Event_ShowThirdPanel,

    Event_SetSecondTitle,

    Event_UpdateSecondList,

    Event_ShowSelect1Btn,

    Event_ShowSelect2Btn,

    Event_CloseAllSift,

    Event_UpdateSelectPanel,

    Event_UpdateSelectBtName,

    Event_UpdateSelectName,

    Event_UpdateThirdList,

    Event_MoveSelect1Panel,
    Event_MoveSelect2Panel,

    Event_UpdateSiftByEquip,

    Event_UpdatePageInfo,

    Event_SetThirdAllSelectFase,

    Event_SetBuyFurlItemPricesInfo,
    Event_ShowCareBtn,
    Event_UpdateCareList,

    Event_UpdateFirstList,

    Event_UpdateFirstList2,
    Event_SetFasleByChannel,
    Event_UpdateAfter,
 
    Event_SetCareFirstItemSelectTrue,
    Event_NumBoardForPage,
    Event_ShowShoppingTitle,
    Event_CloseShoppingTitle,
    Event_SetBuyRareItemInfo,

    Event_SetSelectNoticeFalse,
    Event_SetSearchNoticeTrue,
    Event_SetSearchNoticeFalse,

    Event_UpdateRecordList,
    Event_CloseAuctionSearchUI,
    Event_UpdateByAuctionSearch,

    //成就
    Event_UpdatePanelByAchievementList,
    Event_UpdatePanelByAchievementReward,
    Event_NewAchievement,
    Event_ShareAchievement,
    Event_AchievementTabShowRedPoint,
    Event_PlayFirstEnterAni,

    Event_TitleTabShowRedPoint,

    Event_JuHunTabShowRedPoint,

    //组队
    Event_JointTeam,            //加入组队
    Event_UpdateTeamUI,         // 更新自己队伍UI
    Event_UpdateTeamShortCut,   // 更新快捷面板队伍UI
    Event_UpdateTeamAllMembersInfo,// 一次性刷新一个队伍所有的成员
    Event_AddNewMember,//添加新队员
    Event_AddApplicant, //添加申请者
    Event_ShowTeamPlayformUI,//显示组队平台界面
    Event_UpdateTeamMemberInfo, //刷新队员信息
    Event_UpdateTeamInfo, //刷新队伍信息
    Event_AutoGotoTarget, //自动前往
    Event_TeamGotoCopyScene,//进入副本

    Event_GetTeamInfoList,
    Event_UpdateUserAutoMatch,//用户自动匹配状态
    Event_GetAutoMatchTeamCount,
    Event_SetTeamPlayformTargetId,
    
    Event_UpdateTeamShip,
    Event_GetTeamShip,
    Event_SelectTeamShip,
    Event_TeamShipTimeOut,
   
    
    //队伍功能优化
    Event_GetSameSceneUserInfo,//收取同场景玩家信息

    //阵法
    Event_LearnNewZhenFa,
    Event_ImproveZhenFa,
    Event_ChangeZhenFa,


    //组队进入副本
    Event_OpenGoToCopyScene,
    Event_AgreeGoToCopyScene,

    Event_GoToCopySceneChangeScene,
    Event_UpdateChatTeam,
    Event_GoToCopySceneTeamChange,

    Event_UpdateMainTitlePanel,
    /// <summary>
    /// Event_UpdateWareTitle_1 and _2 are adjacent, and the two ByNewList variants follow them, so
    /// _2 is _1 + 1 and ByNewList_1 is _1 + 2. Any lookup that adds the digit as an offset depends
    /// on this exact order.
    /// </summary>
    Event_UpdateWareTitle_1,
    Event_UpdateWareTitle_2,
    Event_UpdateWareTitleByNewList_1,
    Event_UpdateWareTitleByNewList_2,
    Event_UpdatePlayerShowTitleSprite,

    //星纹副本
    Event_UpdateGodWordCharm,
    //天罚塔
    Event_UpdateTowerData, //刷新天罚塔挑战信息
    /// <summary>
    /// Tower-named members are declared in several separate places: here, next to the tower
    /// first-reward member, and again near Event_UpdateTowerStageInfo. Their values are not
    /// contiguous, and a range test between any two of them also covers every unrelated member
    /// declared in between.
    /// </summary>
    Event_UpdateTowerBigRankingList, 
    Event_UpdateTowerSmallRankingList, 
    Event_UpdateTowerCountDownEnterPanel,//刷新倒计时

    //通用副本结算
    Event_UpdateTowerCopyEndPanel,
    Event_UpdateShangJingEndPanel,
    Event_UpdateCardEndPanel,
    Event_UpdateModuoEndPanel,
    Event_UpdateJuLingEndPanel,
    Event_UpdateJuHunCSPanel,//聚魂副本结算
    Event_UpdateBindCSPanel,

    //侠侣山庄
    Event_UpdateBoxInfo,
    //双倍元宝领取特殊处理
    Event_SelectYuanBao,

    //取消显示血条TIP
    Event_CloseBloodTips,
    
    //排位赛相关
    Event_UpdateShiLianBossCountDown, //更新试练BOSS倒计时时间
    Event_EndShiLianBossCountDown, //结束试练BOSS倒计时
    Event_RewardByShiLianBox, //宝箱刷新
    Event_ChangeStageShiLianBoss, //切换阶段
    Event_ClearCSEvaluetion,//清理评价信息
    Event_ShiLianBossTips,//试练TIP
    Event_CloseCSEvaluetion,  //关闭副本评价
    //试炼BOSS 夺宝界面
    Event_PrepareSLBox, //准备宝物
    Event_StartSLBox,//开启宝物列表

    //卡牌-宝石镶嵌
    Event_UpadeEquipSlotStoneList,//刷新卡牌装备卡槽
    Event_SetEquipAllFales,//对装备的选择全部设置为false
    Event_UpdateEquipByInsertStone,//刷新装备界面
    Event_SetEquipHoleCItem,// 设置孔的装备信息
    Event_ShowHoleList,//刷新宝石镶嵌界面
    Event_SetHoleSelectAllFasle, //对孔的选择全部设置为false
    Event_UpdateholeByInsertStone, //刷新宝石镶嵌界面

    //卡牌-宝石激活
    Event_SetStoneAllFalse,//石头选择 全部设置为false
    Event_UpdateStoneList,//刷新宝石激活界面，左侧列表
    Event_UpdateStoneEffect,//更新激活界面的宝石激活效果显示
    Event_ShowActivePanel, // 显示激活宝石界面
    Event_ShowLevelUpPanel, //显示激活宝石界面
    Event_InitStoneEffectPanel,//初始化激活宝石效果显示
    Event_UpdateActiveEffect,//更新激活宝石的效果显示（右侧）

    Event_WorldTransferRespond, //瞬移回复

    /*小地图*/
    Event_ChangeMiniMapHeroSign,//小地图主角改变
    Event_UpdateMiniMapTeamerPosits, //刷新队员位置
    Event_HideAllMiniMapTeamerPoints,//隐藏说有队员的显示

    Event_ShowTargetInfoBoard,//显示信息板
    Event_CloseTargetInfoBoard,//取消显示信息板
    Event_ShowTargetInfoBoard_Player,//显示玩家信息板
    Event_CloseTargetInfoBoard_Player,//取消显示玩家信息板

    Event_ShowAutoFindWay, //显示自动寻路
    Event_CloseAutoFindWay, //关闭自动寻路

    Event_UpdatePing, //更新PING

    //活动相关
    Event_LimitActivityTimeOutReset,//更新限时活动
    Event_ActivityTip,//限时活动Tip刷新
    /// <summary>
    /// Event_CheckAllRedPoint_RightNow, declared far below, has its own value. Equality tests
    /// against this member never match it.
    /// </summary>
    Event_CheckAllRedPoint,//右上角的红点提示
    Event_CheckTimeLimitActRetPoint,//检测限时活动红点
    Event_ShowPvpBtn,//显示切磋按键
    Event_ClosePvpBtn,//关闭切磋按键
    Event_OpenMenuBtn,//打开切磋菜单
    Event_SwicthTreasurePlacePanel,//切换正值之地界面
    Event_SwicthDuanWu,//切换端午活动界面

    Event_SwitchXianShiQiangGou,//切换限时抢购
    Event_SwitchTianXingBaoGe,//切换天行宝阁
    Event_SwitchJingCaiHuoDong,//切换精彩活动
    Event_SwitchKuangHuan,//切换狂欢活动

    /*切换界面刷新界面*/
    Event_CloseSkillRoot,//关闭技能界面
    Event_ShowSkillRoot,//显示技能界面

    Event_CloseFlyRoot,//关闭飞行按键
    Event_ShowFlyRoot,//显示飞行按键

    Event_CloseChatUI,//关闭聊天
    Event_ShowChatUI,//显示聊天

    /*飞行*/
    Event_ShowFlyTakeOff,//显示飞行一键起飞按键
    Event_CloseFlyTakeOff,//关闭飞行一键起飞按键

    Event_ShowAutoEquipUI,//显示自动装备中提示
    Event_CloseAutoEquipUI,//关闭自动装备中提示

    Event_ShowBossAttentionUI,//关闭Boss关注中提示
    Event_CloseBossAttentionUI,//关闭Boss关注中提示

    Event_MoveSpecialForMainUI,//移动主界面
    Event_ResetSpecialForMainUI,//复位主界面

    Event_ResetgAnchor,//重置gAnchor

    Event_MoveSpecialForMainUICanSetTime,//移动主界面
    Event_ResetSpecialForMainUICanSetTime,//复位主界面
    /***排行榜***/

    Event_SetRankTypeSelectFalse,  //设置主类型

    Event_SetRankTypeSubSelectFalse,   //设置子类型

    Event_UpdateRankList,  //刷新排行列表

    Event_SetRankTypeSubItemFalse,  //子类型条目

    Event_UpdateRankPlayerInfo,  //更新玩家排名信息

    /***PVP****/
    Event_UpdatePvpContestPanelByRequestMsg,//更新pvp比拼界面

    Event_UpdatePvpMatchResultPanel,//更新匹配界面
    Event_UpdatePvpCopyEndPanel,//更新pvp结局界面
    Event_PvpResetMatchBtn,//重置匹配按键文字
    /// <summary>
    /// Differs by one letter from Event_UpdataPvpMoney declared earlier, and the two have unrelated
    /// values. Enum.Parse and ToString treat them as distinct names, so the exact spelling must be
    /// used.
    /// </summary>
    Event_UpdatePvpMoney,//更新PVP货币
	Event_ShowPuzzleEnd,

    //修为
    Event_UpdateMainPropertyPanelRealmExp,
    Event_UpdateMainPropertyPanelRealmLevel,  //无用

    //平台
    Event_ShowFocusOtherPlayer,//添加关注对象
    Event_ShowPose,//显示表情
    Event_ClosePose,//关闭表情

    Event_UpdateActivityNum,//更新活动ID

    Event_SetGuide,//设置引导ID

    //界面改变
    Event_UIChangeNotify,

    Event_UpdatePlayerLevel,//更新主角等级

    //加载
    Event_ShowLoadingFaceIn,//显示加载界面
    Event_ShowLoadingFaceOut,//显示加载界面
    Event_MainUIMaskFaceOut,//主界面马赛克
    Event_LoadingBegin,//加载开始
    Event_LoadingEnd,//加载结束
    Event_SetLoadingProgress,//设置加载进度
    Event_MainUIMaskFaceIn,//主界面马赛克
    /***印记***/
    Event_AddImpact,  //添加印记
    Event_DeleteImpact,  //删除印记
    Event_UpdateImpactList,//刷新印记

    /****朱雀****/
    Event_UpdateZhuQueRankList,//刷新排行信息
    Event_UpdateZhuQueTeamInfo,//刷新队伍信息

    /****道具Icon飞行效果****/
    Event_CreateItemFlyEffect,
    Event_PlayItemFlyEffect,
    
    Event_InlayTabShowRedPoint,
    Event_QuitCopySceneLabel,
    Event_SetCardGamePanelTab,

    Event_CheckAchvPanelHints,//成就左上角的图标显示
    Event_ContinueShowNewAchv,//继续显示新的成就

    Event_ShowAutoCombatEffect,  //显示自动战斗特效

    Event_SetDailyDone,
    Event_SetLevelUpDone,
    Event_SetOnLineDone,
    Event_SetSevenDayDone,

    Event_UpdateDiceInfo,//更新骰子信息
    Event_SetDicePoint,//设置骰子点数
    Event_SetCacheTipItem,//设置要显示的Tip道具
    Event_UpdateFirstGift,//更新首充礼包
    Event_UpdateFirstBtn,//更新首充按钮
    Event_UpdatePayGiftDone,//更新消费礼包
    Event_UpdateConsumeGiftDone,//更新元宝消费礼包
    Event_UpdateSignBtnState,//更新按键状态
    Event_UpdatePrizeRedPoint,//更新奖励红点
    Event_CloseFirstEffect,//关闭首充效果
    Event_UpdateOperationActivityRedPoint,//更新运营红点

    /*血脉*/
    Event_ChangeBloodAwaken,//改变血脉觉醒
    Event_BloodActive,//激活
    Event_BloodCD,//血脉CD

    Event_ChatShowEquip, //聊天展示装备
    Event_ChatShowItem,//聊天展示道具
    Event_ChatJoinGuild,//聊天加入宗会
	/********************宗会宴会问题***************/
	Event_RefreshGuildDinnerQuestion,
	Event_AnswerGuildDinnerQuestion,
	Event_ShowGuildDinnerQuestionUI,
	Event_ShowGuildLuckyPacket,
	
	Event_ChatSetSpeechState,//设置语音

    Event_OpenChat,//一键到聊天
    Event_PlayChatSound,
    
    Event_OpenChatMissionPanel,//打开日常指引

    Event_OnMainChatClose, //主界面聊天按键关闭
    Event_UpdateChatRedPoint, //刷新聊天红点
    Event_CleanChat,//清除聊天
    Event_UpdateTeamChatBtn,//更新组队聊天按键

    //PK状态
    Event_ClosePkPanel,//关闭PK界面
    Event_InitPkModelName,//初始化PK大类
    Event_UpdateHpByEnterScen,

    Event_SDKLoginSuccess,
    Event_SDKLoginFail,

    Event_StorySceneSelectAllFalse,//全部选择设置为false
    Event_UpdateStorySceneInfo,//剧情副本界面
    Event_UpdateMainUIRideBtnState,//更新主界面的坐骑按键
    Event_UpdateMainUIFlyBtnState,//更新主界面的飞行按键
    Event_UpdateMainUIFuTiBtnState,//更新主界面替身按键
    Event_UpdateMainUIActivityBtnState,//更新主界面日常活动按键
    Event_UpdateMainUIJiFenBtnState,//更新主界面积分商城按键

    Event_UpateTipIntegral,//更新积分获取界面
    Event_RenderTip,//更新积分项
    Event_FindEventUnit,//寻找事件单位

    Event_UpdateCurEvent,//清空当前事件
    Event_UpdateNewCurEvent,//更新当前事件
    Event_UpdateVipPanel,//更新QQ礼包界面
    Event_VipDayGiftRedPoint,//显示QQ黄钻每日礼包小红点
    Event_UpdatePkState,
    Event_UpdateBloodRed,
    Event_CheckPkState,

    Event_OnOpenRechargeUI,//打开充值界面
    Event_UpdateRMBGift,//更新充值信息
    Event_ClearRMBGiftRedPoint,//清除充值红点

    Event_UpdateNameEffectColor,//改变名字特效的颜色
    /// <summary>
    /// This name starts with Evnet_ rather than Event_. Code that selects members by the Event_
    /// prefix, or builds names as "Event_" plus a suffix for Enum.Parse, does not reach it; it must
    /// be referred to exactly as declared.
    /// </summary>
    Evnet_AddNewObj,//添加新的物件

    Event_ShowRedPointOnRealmPanel,//显示历练界面的红点

    Event_ShowFormation,//显示创建战阵界面
    Event_UpdateFormation,//更新战阵信息
    Event_GetGuideGrowUpData,//新手指引
    Event_GetGuideGrowUpAward,//领取奖励
    Event_GetChapterGuideGrowUpAward,//领取章节奖励
    Event_UpdateRealmPanelRoleLevelLimit,//更新过关斩将里的玩家等级限制
    Event_SwitchToAchievementPanel,//切换到成就界面
    Event_SwitchToZhuanJingPanel,//切换到专精界面

    //宗会战
    Event_GuildBattleUpdateInfo,
    Event_GuildBattleFlagStateChange,
    Event_RetRequestGuildBattleInfo,
    Event_GuildBattleEnd,
    Event_RefreshGuildBattleAssign,
    Event_GuildBattleTimeChange,
    Event_ShowGuildBattleUI,
    Event_Guildbattletag,

    //衣柜
    Event_UpdateFittingView, //更新衣柜界面
    Event_UpdateFittingNode,//刷新对应部位衣柜界面
    Event_UpdateAvatarDye,//衣柜染色
    Event_WingPanelPlayBreakEffect,//衣柜界面播诶则预约
    Event_GoldServerBox,
    Event_SilverServerBox,
    Event_PutongServerBox,
    Event_SetBoxSeat,
    Event_AddAvatarExp,
    Event_ShowAvatarDecomposePanel,//显示分解界面
    Event_UpdateAvatarRedPoint,//更新衣柜红点提示
    Event_ShowAvatarLevelUp,//显示升级激活界面
    Event_ShowVIPLevelUp,//显示VIP升级界面
    Event_ShowSpecialFittingPanel,//显示特殊衣柜界面
    Event_FittingLevelUp,//衣柜升级
    Event_OpenFittingUI,//打开衣柜界面

    Event_CloseTakePhotoUI,//关闭拍照
    Event_UpdateServerLevel,//更新服务器等级 对模型的影响

    /// <summary>
    /// Like every member, this value is a compile-time constant that is copied into the code using
    /// it. Renaming a member keeps compiled references working but changes the string produced by
    /// ToString() and accepted by Enum.Parse. Reordering members changes the integers that any
    /// separately compiled code has baked in until that code is rebuilt.
    /// </summary>
    Event_OnItemButtonClick,//道具按键对事件的通知

    Event_InitBossTips,//Boss功能提示
    Event_InitSystemTips,//系统功能提示

    Event_ShowMountBtn,//显示坐骑按键
    Event_CloseMountBtn,//关闭坐骑按键

    /// <summary>
    /// Event_UpdateVitality and Event_UpdateMainVitality are two separate constants, and neither
    /// lies in the contiguous Event_UpdateMainPropertyExp run near the top.
    /// </summary>
    Event_UpdateVitality,

    Event_UpdateMainVitality,

    //迷你地图
    Event_OpenMiniMapPanel,//显示世界地图
    Event_OpenCSRankUI,//打开副本排行界面
    Event_OpenGBRankUI,//打开战场排行界面
    Event_OpenGuildDefenceUI,//打开宗门护卫界面
    Event_OpenGuildGasRefiningUI,//打开帮会炼瘴界面
    Event_OpenGuildDinnerUI,//打开帮会宴会UI
    Event_ChangeMinMapPanel,//切换小地图
    Event_OpenMiniMapBossScene,//进入Boss地图
    Event_GetCSRank,//获得副本排行
    Event_UpdateGuildDefence,//刷新宗门护卫的数据

    //退出
    Event_OnExitBtnClick,//在退出按键按下的时候发出的信息
    Event_OnAutoExitShow,//显示自动退出界面

        //CS排行榜
    Event_CloseAllCSRankPanel, //关掉全部Rank UI

    //战斗相关    
    Event_ShowJoyStick,//显示虚拟摇杆
    Event_HideJoyStick,//隐藏虚拟摇杆
    Event_ReleaseJoyStick,//释放虚拟摇杆点击

    //是否评价
    Event_CopySceneFinish,

    Event_ShowPropsCompoundMsgBox,//显示道具合成msg
    Event_ShowEquipDecomposeMsgBox,//显示装备分解msg
    Event_ShowStepUpChaiJieMsgBox,//显示装备进阶栏位解锁msg

    Event_UpdateGuildDefenceBattleEndUI,

    Event_UpdateTianMengLinCopyEndUI,
    /*切磋玩法*/
    Event_PvPWin,
    Event_PvPLose,


    /************主界面(大厅菜单相关)***************/
    Event_IntegralItemBtnClick,//点击积分item点击的时候，需要关闭一些菜单树

    Event_ShowAutoCombatBtn,//显示自动战斗按键

    Event_OnMenuOpen,//菜单树打开的时候，需要移动一些东西
    Event_IsOpenKaifu,

    Event_OnMenuClose,//菜单树关闭的时候，需要移动一些东西

    Event_UpdateTopRightMenu,//服务器开放时通知

    Event_OnGCServerConfigBack,

    Event_TopRightDropListBtn,//跑马灯界面显示跑马灯

    /**战斗引导*/
    Event_InitAutoEquip,//自动装备
    Event_InitBossAttention,//关注Boss
    /***运营活动打开功能解锁***/
    Event_ResetExitState,//重置退出
    Event_OpenFuncInit,  

    Event_SetPvpMatchBtnState,//设置匹配按钮是否能点击

    /**在线奖励***/
    Event_SetPvpRewardState,

    Event_SwitchToAchievementPage,//跳转到成就界面

    Event_UpdateVitatlyLeftList,//刷新活力界面

    Event_InlayEquip,//神装镶嵌

    Event_UpdateAuctionUnBindGold,//更新拍卖会的金钱

    //小地图-城镇野外增加对象点（NPC点）
    Event_MinimapAddObjPoint,
    Event_MinimapRemoveObjPoint,

    //拍卖引引导跳转通知
    Event_JumpWantSaleUIStep0,

    //广告屏邀请相关
    Event_CheckTipInvite,//检查小喇叭与广告屏
    Event_UpdateInviteList,//更新邀请列表
    Event_UpdateTipInviteList,//更新喇叭邀请列表
    Event_SetMessageTipSpeed,//设置消息提示的速度

    Event_CheckTopLeftMenuRedPoint,//检查左上角菜单里的红点

    /**仓库**/
    Event_WarehouseAddItem,//增加道具
    Event_WarehouseDeleteItem,//删除道具
    Event_WarehouseDoubleClick,//双击仓库背包 移动道具
    Event_WarehouseSizeChange, //仓库容量改变

    //天罚塔
    Event_UpdateTowerPanelFirstTimeReward, //天罚塔界面首次挑战奖励

    Event_UpdateEquipStone, //神装宝石

    Event_CheckEquipSetStoneRedPoint,//检查装备卡牌，宝石界面的小红点

    //小地图逻辑
    Event_MiniMapLogicInit,
    Event_MiniMapLogicUpdateDestiny,

    //CS倒计时
    Event_ConversionsCsStage, //互换显隐
    Event_CsCountDownControl,// 结束上一个状态显隐
    Event_OpenCsMissionStage,// 开启新的状态的显示隐藏
    Event_CsCountDownOpen,//开启倒计时
    Event_UpdateCopySceneStage,//副本刷新倒计时
    Event_SetJuhunPanel, //聚魂副本UI变成聚魂的
    Event_SetJuHunTowerHint, //设置聚魂副本层的UI

    Event_OpenGuildDefencePanel,//打开宗会防守界面
    Event_OpenGuildBattlePanel,//打开宗会管理面板
    Event_OpenGuildGasRefiningPanel,//打开宗会魂能炼制面板 
    Event_LockSelectButton,//避免重复按点

    //手动输入界面
    Event_SetBaseInfoToSendMessagePanel,//设置引导
    Event_GreenHandDone,

    Event_ShowHpAndSelectTargetBtn,//是否显示hp与选择血条按钮
    Event_ShowBloodBtn,//是否显示血脉按钮
    Event_ShowAttackBtn,//是否显示攻击按钮
    Event_ShowSkillBtn,//是否显示技能按钮

    /**开服基金**/
    Event_UpdateOpenCSBoxReward,//更新开服基金宝箱奖励

    Event_SetDiamondCompoundPanelActiveTab,//设置钻石快随机合成激活TAB
    Event_SetDiamondCompoundPanelDiamondId,//设置钻石快速合成的钻石ID

    Event_ControlMenuEffect,//操作是否显示菜单特效
    Event_ControlMenuEffect_Blood,//操作是否显示菜单中血脉特效
    Event_ControlMenuEffect_FuncPer,//操作是否显示玩法按键特效
    Event_ControlMenuEffect_ZhanJiaCS,//操作是否显示玩法按键特效

    Event_ControlChangeMainUIEffect,//控制首充特效
    
    //抽卡
    Event_UpdateCardShopRefreshInfo,//更新刷新面板信息
    Event_UpdateBuyCardPacketResult,//更新购买卡包结果

    //装备
    Event_EquipListUpdate,//装备列表更新
    Event_EquipItemUpdate,//装备升级更新
    Event_EquipInfo,//装备信息更新
    Event_EquipLeftUpdate,//装备界面中间 左边列表更新		
    Event_UpdateEquipTag,//更新装备界面所选的tag
    Event_EquipQHSuccess,
    Event_ChatWindowControl,//控制聊天气泡的显隐
    Event_CloseChatWindow,//显示介绍

    Event_GetBackToCardMainPanel,//从商人浮窗重新显示卡牌主界面
    Event_CloseHpEffect,//关闭血脉特效
    Event_ShowHpEffect,//关闭血脉特效

    Event_SceneSoundControl, //处理背景音乐，
    
    Event_ClosePlacard, //处理公告显隐
    Event_CloseTopPKModelBtn,
    Event_ShowTopPKModelBtn,
    
    //玩法快捷按键
    Event_InitFuncPer, //初始化面板
    Event_ShowFuncPer, //显示配置表的按键
    Event_CloseFuncPer, //显示配置表的按键
    Event_InitFuncPerTip, //显示配置表的按键

    Event_Update_MsgBox_Info,				 //更新披风重置信息
    
    Event_UpdataFindRewardInfo,//更新奖励找回信息
    Event_FindTwiceInfo,//找回二次确认
    Event_SetFindMaxNum,//设置最大数量
    Event_UpdateFindMoneyInfo,//更新找回需要的货币信息
    Event_CheckEquipStrengthenRedPoint,

    Event_ShowHpUsed,//显示血脉使用情况

    Event_ShenTongRed,//神通界面小红点

    //结局动画 结局面板
    Event_InitEndStoryUI, //初始化结局故事的界面
    Event_PropertyChange, //属性更改
    Event_StopAllProperty,
    Event_ShowGetExp, //显示获得经验
    Event_UpdateStarSky, //更新星空界面
    
    //挂机界面
    Event_ShowExpByMinute,//获得挂机经验//挂机时间轴
    Event_UpdateTianFu,//更新天赋
    Event_ShowResetTianFuPanel,//切换天赋重置

    //宗会找寄
    Event_InitGuildZhaoJi,//初始化读取数据
    Event_QuestionSuc,//答题成功
    Event_UpdateQuestionStage,//刷新倒计时或者下一题
    Event_QuestionEnd,//结束

    Event_UpdateAnswerInfo, //转圈玩法处理特殊计数

    //神装
    Event_EquipQHCancel, //优化神装升级动效
    Event_EquipZhuHun,
    Event_PlayBossBoardTween,//播放伤害板动效

    //BOSS目标界面
    Event_InitBossTargetBoard, //初始化BOSS目标状态
    Event_UpdateBossTargetBoard, //更新BOSS目标状态
    Event_ShowTargetBossBoard, //显示BOSS目标状态
    Event_CloseTargetBossBoard, //关闭BOSS目标状态

    //CopyScene
    Event_InitCopyScenePanel, //显示服务器记录副本UI
    Event_InitCardCopyScenePanel,//显示卡牌记录副本UI
    Event_InitMopUpPanel,//显示扫荡界面
    Event_InitMopUpNeedUI, //初始化显示扫荡消耗
    Event_InitJuHunMopUpNeedUI,
    Event_InitMopUpUI, //显示扫荡界面UI
    Event_InitBuyCopySceneCountUI, //buy copy scene UI
    Event_UpdateAfterBuyCopySceneCount,
    Event_InitJuLingChallenge, //initjulingcopyscene challenge

    //播放首充动画
    Event_OnModelLoadDone,
    //体验通知
    Event_ActivityJump,//活动跳转
    Event_SwitchFind,

    Event_UpdateAfterMopUp,//购买扫荡次数更新
    Event_InitAfterMopUpUI,//扫荡结束界面更新

    Event_UpdateOffLineReward,//离线挂机面板
    Event_DiamondLevelUp,

    /************宗会仓库(伙房)*****************/
    Event_UpdateGuildWarehouseMoney,
    Event_UpdateGuildWarehouseItem,

    Event_UpdateGuildWarehouseRecord,
    Event_ExitGuildWareManage,
    //宗会仓库捐赠
    Event_UpdateDonationEquipList,
    Event_UpdateGuildWarehouseDonationBtn,

    //宗会挑战降临
    Event_SetCombatUpAllFalse,//全部标签设置为false
    Event_SwitctCombatUpPanel,//主界面跳转到挑战界面
    Event_InitCombatUpReward,//转职奖励物品
    Event_SelectCombatUpItem,
    Event_YingYanOnLevelStart,
    Event_YingYanOnLevelEnd,
    Event_YingYanUpdateRewards,
    
    Event_OnMemoryChallengeStart,
    Event_OnMemoryChallengeEnd,
    Event_OnMemoryChallengeUpdateRewards,
    Event_MemoryCardOnClick,
    
    Event_UpdateXiLianEquip,
    Event_UpdateWishInfo,
    Event_GuildWarehouseCleanUp, //每日清零公会仓库

    //激活法宝（加上图鉴）
    Event_ShowActivateWingPanel,

    Event_SetChangeRingItem,
    Event_UpdateXiLianList,
    Event_CopySceneShopJie,//轮回副本 副本解锁
    Event_ShopSelect,
    Event_UpdateBossCopySceneInfo,
    Event_RefreshRandomShop,//刷新随机商店
    Event_RefreshCarnicalTop, //节日商店
    Event_RefreshCarnicalBottom, //节日商店
    Event_RefreshNumRandomShop, //刷新帮贡商店

    Event_GotoTeamInfo, // 前往组队信息
    Event_RefreshDailyRecharge, //刷新每日充值信息

    Event_GotoTeamPlatform,//前往组队平台

    Event_SetScrollViewEnable,//设置滑动面板滑动
    //boss
    Event_UpdateBossState,//boss状态
    Event_UpdateBossAttention,//boss 关注按钮状态更新
    Event_AddBossAttention,//boss 增加到关注列表通知：0失败 1成功
    //星魂界面属性处理
    Event_UpdateStarSoulAttr,//更新星魂属性界面

    Event_ShowPetSoulPanel, //显示灵兽妖灵界面
    Event_SetMopUpLimitAllFalse,//(扫荡限制面板)语言精通
    Event_SetCardLimitAllFalse,//(扫荡限制面板)语言精通
    Event_UpdateMopUpGift, //更新扫荡礼包
    Event_UpdateCardGift, //更新卡牌礼包

    //组队
    Event_AutoFindTeam,//自动匹配
    
    Event_CheckUnLockWing, //检查是否解锁战神系统

    //catch
    Event_UpdateGodEngineryPanel,//更新神能
    Event_InitGodEnginerySkill, //guaji
    Event_UpdateGuaJiSet,//更新挂机设置
    Event_ShowArtifactUI,//显示亢龙鼎界面
    Event_ShowGetNewArtifactUI,//显示亢龙鼎获得界面
    Event_ShowAttributeLessUI, //显示结束界面
    Event_ShowArtifactUIEffect,// 显示亢龙鼎特效
    Event_HideArtifactUIEffect,// 取消亢龙鼎特效
    Event_ArtifactLevelUp, // 亢龙鼎升级
    Event_ArtifactExpUp, // 亢龙鼎机缘升级
    Event_SetArtifactRedPoint,//设置红点
    Event_ShowArtifactLevelUpPanel,
    Event_SelectArtifact,
    Event_SetJumpIdForReturn,//设置跳级Id

    //活动找回
    Event_OpenExpCSUI,//引用副本，显示副本界面
    Event_OpenExpCSOpUI,//打开经验玩法操作界面
    Event_OpenJuHunCSStartUI, //打开聚魂副本开启界面
    Event_OpenJuHunCSTowerUI, ////打开聚魂副本塔层界面
    Event_OpenJuHunCSDSUI ,////打开聚魂副本斗神界面


    //限时争霸
    Event_RefreshBrawlRewardState, //改变领取状态为已领取并刷新红点
    Event_ShowBrawlCountDown,//刷新上榜倒计时

    Event_InitStarSoulMessage,

    //fuben
    Event_UpdateMenPiaoCompoundResult, // fuben

    //转职
    Event_UpdateChangeJob,

    //装备进阶
    Event_EquipStepUpSuccess,

    /// <summary>
    /// Event_RuneLevelUp starts ten adjacent rune members. The tab-indented lines below are
    /// ordinary members, and the blank lines between them consume nothing.
    /// </summary>
    Event_RuneLevelUp,
    Event_RuneEquip,
    Event_RuneDecompose,
    Event_RuneCompose,
    Event_RuneUpdateRedPoint,

	Event_RuneShowLevelUpPanenl,
	Event_RuneDemount,
	Event_RuneDemountRet,
	Event_RuneShowJieUpPanel,
	
	/// <summary>
	/// The last of the ten rune members, so its value is Event_RuneLevelUp + 9.
	/// Event_SpecialRuneChange and Event_UpdateRuneExpAndSpar follow it directly.
	/// </summary>
	Event_RuneEquipOnDecompose,

    Event_SpecialRuneChange,//持有特殊符文改变

    Event_UpdateRuneExpAndSpar,//刷新符文精元精灵

    Event_UPdateTreasureShopItem,//更新寻宝商店
    Event_UpdateTreasureWarehouse,//更新寻宝上架背包
    Event_TreasureItemSelect,//寻宝道具选择
    Event_RunesTreasureItemSelect,//符文寻宝道具选择
    Event_EquipTreasureItemSelect,//装备寻宝道具选择

    Event_UpdateTreasureMoney,//刷新寻宝货币值
    Event_UpdateTreasureValue,//刷新寻宝积分值

    Event_InitTreasureShowPanel,//寻宝初始化聊天，welcome等
    //兑换券兑换
    Event_CsShopEChange,
    Event_CollectShopEChange,
    Event_EChangeTreasure,//更换宝藏
    Event_EDoubleTreasure,//倍击宝藏
    Event_ActivityAllPeopleUpdate,//更新全民狂欢界面显示
    Event_SetBuyFireWorks,//0点烟花，公告

    Event_RefreshTreasure,//刷新寻宝活动信息

    Event_ShowBestRecord,
    Event_SwitchEncourageType,
    Event_CloseExpSubUI,
    Event_UpdateExpPotion,
    Event_UpdateExpEncourage,
    Event_ClearExpQueue,
    Event_ShowMoNengFeiXuUI,//显示魔能非虚界面
    Event_UpdateMoNengFeiXuStage,//魔能非虚阶段更新
    Event_PlayXiLianEffect,//播放悬浮洗练与神装的特效 
    Event_PlayOpenXiLianEffect,
    Event_ChangeJobCopyEndUI,
    Event_ExpCSEndUI,
    Event_GotoCombatSetPanel,//转战斗模式设置
    Event_GotoAutoSellSet,//转到自动出售设置
    Event_CheckXiLianRedPoint,//检测洗练

	Event_UpdateBestDamagePanel,
	Event_ShowBestDamagePanel,
	Event_ShowDamageRankPanel,
    
    Event_UpdateSettingState,
    
    /// <summary>
    /// This Set0 member and the Set1 member below are adjacent, and the two Item variants after
    /// them are spelled UseBtnOpt rather than UsedBtnOpt. The four form one consecutive run in this
    /// order, and each must be written with its own spelling.
    /// </summary>
    Event_UsedBtnOpt_QiLing_Set0,//前置器灵未激活
    Event_UsedBtnOpt_QiLing_Set1,//前置器灵未激活
    Event_UseBtnOpt_QiLingItem_Set0,//立即使用且不开启
    Event_UseBtnOpt_QiLingItem_Set1,//立即使用且开启

    // 魔能非虚界面 start
    Event_UpdateGodEngineryRedPoint,
    Event_UpdateMissionSectionReward,
    Event_UpdateSection,
    // 魔能非虚界面 end

    Event_EnQueueActivateWing,   //处理通知过来的激活下一个战神的机器
    Event_ClearCopySceneCD,//清除副本冷却
    Event_UpdateGuildWelfare,//更新帮会福利

    Event_ShowGuildBoss,//打开帮会BOSS界面
    // 仓库物品显示
    Event_InitTipSellItem, //禁止出售仓库
    //芳华不为挂机界面
    Event_FlySectionProcEffect,
    Event_SetCurrentSection,
    Event_ShowSectionRewardEffect,

    Event_OnUIAdapt,
    //进程功能选择界面
    Event_SelectEnterPanel,
    Event_SelectEnterPanel_NoActivity,
    Event_UpdateShopValue,


    //限时礼包界面
    Event_UpdateXianYuRecharge,

    Event_UpdataBloodLevelUp, //刷新血脉等级提升界面
    Event_UpdataStarSoulPanel, //刷新星魂界面

    Event_UpdataStarSoulHuanHua,//刷新النجوم
    
    Event_UpdataStarSoulLevelUp,//刷新النجوم升级界面
    
    Event_UpdataPlayLevelUpEff, //复杂动画播放
    
    Event_UpdataBloodMis,
    Event_BloodMisOnClick,

    Event_UpdataItemEff,//升阶物品栏特效

    Event_OpenBloodMixUp,

    /***玩法破壁人界面(mission界面)***/
    Event_SetMissionListSelect,
    Event_ShowHideLeftMissionPanel,//显示/隐藏左边的任务界面
    Event_ShowLeftMissionPanel,
    
    
    //评价相关的
    Event_ShowCSEvaluetion, //弹出评价
    Event_SetQXGoToBossBtnActive, //设置 擎穹界面 Boss舞台 跳转游戏按键显隐
    Event_SetQXZhenYingBtnActive, //设置 擎穹界面 Boss舞台 跳转阵营按键显隐
    Event_MoveCSEvaluetion,
    //守护
    Event_UpdateShouHuPanel, //更新守护选择界面
    Event_GotoShiZhuangRanSe,//跳转到染色界面

    Event_PlayStarEffect,//播放星星特效

    Event_OpenLevelGiftPanel,//打开等级礼包界面

    Event_ShowRedPointOnFantacyWingTabBtn,//显示翅膀tab下面的红点

    Event_SelectTag,//选择tag

    Event_RunesTreasureRedPoint,//符文寻宝红点

    Event_UnLockNewFuWen,//新解锁符文

    //自动战斗
    Event_AddAndDeleteAutoCombatBtnEffect, //添加或者删除自动战斗的Tween特效

    Event_RefreshMissionRoundReward, //刷新玩法积分
    Event_JumpZuoJiShouHun,
    Event_JumpZuoJiJiNeng,

    Event_ShenQiRenZhuPanel,//神器认主界面
    Event_ShenQiRenZhuTag,//神器认主界面Tag按键的小红点
    //=======功能开放tip

    Event_UpdateEquipRed,//阶级tab的红点

    Event_FakeObjLoadOver,//公会防守的假的怪物的加载完成

    Event_OnHideFakeObj,

    Event_UpdateSignPanel, //更新签到界面
    Event_ShowVipTimeInfo, //关闭 计时框的excel统一到
    Event_UpdateDropNoticeList,
    Event_UpdatePushItem,
    //单充
    Event_UpdateVipUIPanel,
    Event_UpdateEnjoyGiftInfo,
    Event_UpdateDailyGiftInfo,
    Event_Update3DView,
    Event_InitSelectGiftPanel,
    Event_InitBuyGiftPanel,
    //礼包按钮
    Event_FuLiPos,
    //获得技能
    Event_InitGetSkill,
    Event_SetAnalyzeBtnState,//设置解析按键状态
    Event_SetSkillRootOtherBtnState,//设置技能界面其他按键状态
    Event_TreasureWarehouseRedPoint,//宝藏仓库红点
    Event_OnClickFindReward,//点击寻宝礼包
    Event_UpdateGuildWelfareRed,//更新帮会福利
    Event_ShenQiRenZhuTagRedPoint,

    Event_ChangeShader,

    Event_GodEngineryEffect,

    Event_UpdateStarSoulRedPoint,//星魂红点

	//任务执行与跳转
	Event_ReachTheTaskExecutionPoint,

    //世界BOSS，跨服BOSS
    Event_OnOpenTipWorldBossUI,
    Event_OnOpenTipWorldBossUIWithDel,
	Event_ScenePointChanged,
    Event_BossInfoChanged,
    Event_WorldBossRefresh,
    Event_InitBossInfo,
    Event_UpdateLevelScene,
    Event_OnOpenWorldBossUI,//显示世界boss界面
    Event_ShowWorldBossSelectEffect,
    Event_OpenWorldBossDamagePanel,
    Event_UpdateWorldBossDamage,
    Event_CloseWorldBossRewardIcon,

    Event_RefreshTuTeng,
    Event_QuickExitScene, //快速退出副本

    Event_MXYPersonBossRefresh,
    Event_TuTengChange,

    Event_InitActivityItemList,//更新限时活动界面的物品

    Event_CloseProgresSlider,
    Event_ShowXiLianFuBenUI,
    Event_UpdateXiLianFuBenStage,

    Event_ShowMoBaoPanel, //显示膜拜魔宝界面

    /// <summary>
    /// A separate member from Event_ShowSkillRoot declared earlier; the two have unrelated values.
    /// </summary>
    Event_ShowSkillPanel, //显示技能界面

    Event_UpdateMoBaiFlower,// 膜拜界面鲜花更新
    Event_UpdateMoBaiBomb,// 膜拜界面鞭炮更新
    Event_UpdateKingMessage,// 更新擂台赛界面诸神赛的消息
    Event_GetAllDanMu,//获得所有弹幕信息
    Event_UpdateDanMu,//更新弹幕
    Event_SelectKing,// 选择王者更新

    Event_UpdateActivityMenu, //更新活动列表的红点显示
    Event_UpdatePreActivityMenu, //显示预活动列表的信息
    Event_UpdateActivityMenuRedPoint, //更新活动列表的红点显示

    Event_OpenZhuanJuHua, //打开祝聚划算界面
    Event_CloseZhuanJuHua, //关闭祝聚划算界面

    Event_UpdateVIPInvestByBuy, //购买时刷新活动界面
    Event_UpdateVIPInvestByGet, //领取时刷新活动界面
    Event_RefreshVIPRedPoint, //刷新投资界面的红点

    Event_BuyYuanBaoInvest,//刷新元宝投资界面

    Event_InitYunGou, //初始化云购界面
    Event_UpdateBuyYunGou, //云购-购买
    Event_UpdateGetYunGou,//云购-抽奖
    Event_UpdateDemoSubGrid, //刷新试煉副本UI
    Event_CheckSevenDayRedPoint,

    Event_BottomRightBtnOnClick,//打开小二界面显隐
    Event_Update_Common_FunctionOpen,//开放功能时刷新
    Event_CommonUpdateMenuList,//平台菜单条后的菜单列表刷新
    Event_UpdateBottomMenuRedPoint, //公共右下角红点刷新

    //头像泡泡
    Event_AvatarPaoPao,

    Event_CloseBottomRightMenuByWorldBoss,//关闭右下角按键树的世界Boss
    Event_SetMenuOpenState,//菜单打开
    Event_CloseBottomRightMenuByFly,//关闭右下角菜单树
    /// <summary>
    /// Spelled without the underscore after Event, so prefix-based selection on Event_ skips this
    /// member, just as it skips Evnet_AddNewObj.
    /// </summary>
    EventCheckFuLiRedPoint,
    Event_ShowBottomMissionDesc, //显示主界面 玩法或活动的描述
    Event_HideBottomMissionDesc, //隐藏主界面 玩法或活动的描述

    //技能
    Event_GetSkillEffect,

    Event_UpdateEquipCompoundResult,
    Event_UpdateYueKaPanel,

    Event_ClearPathPoints,//clear path line
    Event_CloseOrOpenNpcPaoPaoRoot, //扮演后剧情传闻消失
    Event_ShowStoryPaoPao,
    Event_CloseStoryPaoPao,


    Event_UpdateKaiFuActivity, //开服活动
    
    Event_FirstFunOpenTower, // 天罚塔问题
    
    Event_XiLianRedPoint,

    /***开服钻石投资计划***/
    Event_OpenYuanBaoTouZi,
    /***钻石投资plus计划***/
    Event_OpenYuanBaoTouZiPlus,

    Event_OpenFireWorks,

    /***爱神降临商店***/
    Event_OpenShop,
    //自定义限时商店
    Event_OpenShop3,
    Event_OpenDrop3,

    //MiniMap任务模块
    Event_InitMiniMapTip,
    
    Event_UpdateOCTime, //开服每日充值倒计时

    Event_CheckChongZhoRedPoint,
    Event_CheckXianYuTag, //  检测限时礼包红点

    Event_XianYuRedPoint, // 刷新限时礼包活动红点

  

    // 通知服务器要购买
    Event_YuanBanInestReq,

    Event_ChangeJobSkillTip,//转职技能信息

    Event_InitCardInfo,

    Event_UpdateTitleRedPoint,//称谓红点检测

    Event_UpdateFirstRecharge,
    
    Event_AddNewJuHun,
    Event_EquipJuHun,
    Event_UnLockJuHunHole,
    Event_JuHunLevelUp,
    Event_UnEquipJuHun,

    Event_JuHunDecompose,
    Event_JuHunCompose,

    Event_ShowJuHunLevelUpPanel,

    Event_UpdateJuHunRedPoint,
    Event_ShowJuHunDecomposePanel,

    Event_JuHunSelectFirstItem,
    Event_SetSelectAllFalse,

    //珠魂
    Event_UpdateZhuHun,
    Event_OnZhuHunLevelUp,

    //天赋
    Event_TianFuLevelUp,
    Event_TianFuReset,

    //天罚塔
    Event_UpdateTowerStageInfo,
    Event_UpdateTowerStageTargetInfo,
    /***玩家曝光功能***/

    Event_UpdateOwnedAccountList, //账号列表更新
    Event_UpdateOwnePlacardInfo, //公告更新
    
    // 更新特权首充购买状态：0，1，2 ===》 未首充，不能首充;可以首充但未购买;已购买完
    Event_UpdateRechargeFirstBuyFlag,
    Event_SkillTipsInit,
    Event_ShowFunctionInit,
    Event_ShowFunctionInitStarSoul,
    
    /**********魂格*********/
    Event_InitHunGeTips,
    /// <summary>
    /// A different constant from Event_OnOpenRechargeUI declared earlier, despite the similar name.
    /// </summary>
    Event_OpenRechargeUI,
    Event_UndateHunGeInfo,
    Event_UpdateRechargeAndConsumePanel,

    Event_ShowKaiFuJizi,
    Event_ShowShenQiRenZhu,

    Event_CloseSelectHunGe,

    //关闭充值界面
    Event_CloseRechargePanel,
    //开服排行红点
    Event_UpdateKaiFuPaiHangRedPoint,
    //在线暴击礼包
    Event_UpdateOnLineGiftList,
    //停止自动神能
    Event_CancelAutoGodEnginery,

    //Target变化
    Event_OnFocusTargetChange,

    Event_JianBao,
    
    Event_UpdateTianXingBaoGeRecord,
    Event_InitTipTreasurtePlace,

    Event_UpdateTreasurePlaceGift,
    Event_UpdateTreasurePlaceNextLayer,
    Event_UpdateTreasurePlaceMission,

    Event_SetAcvtivityAvatarAllFalse,

    Event_ActivityAvatarBtnOnClick,

    Event_AfterAvatarLevelUp,//活动坐骑（外形）升级
    Event_AfterAvatarChangeModel,//活动坐骑（外形）改变
    Event_AfterAvatarHideModel, //活动坐骑（外形）隐藏
    Event_AfterAvatarUnLockNewModel, //活动坐骑（外形）隐藏

    //限时抢购
    Event_XianShiQiangGouItem,

    //活动守护灵元
    Event_AddorDeleteShenShouItem,//选中的添加，或者取消  
    Event_EquipShenShouItem,//装备灵兽
    Event_QuickUnEquipShenShou, //快捷分解灵兽
    Event_SelectShenShou, //选择格子
    Event_AddShenShouSelectCount,
    Event_StrengthenShenShou,

    Event_UpdateShenShouRedPoint,
    Event_OpenShenShouStrengthenPanel,
    Event_SelectShenShouUnit,
    Event_ShowAddSelectCountPanel,
    Event_ShowAddShenShouSelectCountPanel,
    Event_ShouHuangXiLevelUp,  //守护兮升级
    Event_ShouHuangXiSkillTip, //守护兮技能tips

    //runnningMan
    Event_LadderMatchTimeOut,  //天天返利匹配超时
    Event_SkillLadderMove,
    Event_UpdateLadderRedPoint,  //天天返利红点更新
    Event_UpdateLadderHonorPanel, // 更新天天返利功勋面板
    Event_UpdateLadderMission,    //更新天天返利玩法界面
    Event_UpdateLadderTargetInfo, //刷新天天返利环点目标面板
    Event_ShowLadderMainUI,   //打开天天返利界面
    Event_CloseLadderMainUI,  //关闭天天返利界面
    Event_ShowLadderRoundEffect,  //显示天天返利界面环点信息
    Event_UpdateRoundResult,   //更新环点状态
    Event_ShowLadderEndUI,   //展示天天返利结束界面
    Event_RestLadderCountTime,
    Event_UpdateLadderRank,    //更新天天返利排行榜信息
    /// <summary>
    /// The 30 is part of the identifier only. Like every member from Event_AutoCombatStatus on, its
    /// integer comes from its position, not from anything in the name.
    /// </summary>
    Event_Start30CountTime,
    Event_InitLadderSeasionPanel, //初始化天天返利赛季信息

    //幻变
    Event_OnChangeFlyUI, // 幻变

    /*转职5 太初归一*/
    Event_UpdateChangeJob4RedPoint,

    /***寻找界面***/
    Event_FindRedPoint,

    //小九妖姬
    Event_UpdateEquipGhostItem,//装备道具更新
    Event_SetEquipGhostSelectAllFalse,//设置装备全部设置为false
    Event_UpdateCurGhost,//左上角 切换妖姬更新
    Event_UpdateBottomMoney,//下方金额更改

    Event_OnGhostLevelUp,//妖姬升级
    Event_OnGhostAttrEffectJieUp,//妖姬属性加成 突破
    Event_OnHuLingLevelUp,//小九妖姬 附体等级

    Event_CheckEquipGhostRedPoint,//检查装备小九妖姬的小红点

    Event_UpdateGhostLevelUpRedPoint,

    /***合成玩法***/
    Event_UpdateCompoundMaterial,

    /***转职6***/
    Event_ShowChangeMenPaiUI,//转职6
    Event_OnChangeMenPai,//转职6

    Event_OnChangeName,//改名字

    Event_SetGuideBeautyVisible,//设置美女的显隐藏


    Event_ShowRechargeRedPoint,//刷新充值红点


    Event_CloseCardTipsPanel,//关闭卡包提示
    Event_CloseChapterDetailPanel,//关闭卡牌星图

    Event_ShowJingXiXianGouButton,
    Event_JingXiXianGouBuyOK,
    Event_JingXiXianGouAnimator,

    // OPPO相关
    Event_UpdateOppoRewardState,
    Event_UpdateOppoVipInfo,
    Event_UpdateOppoLaunchState,
    Event_ShowHideGongGao,

    //世界杯
    Event_UpdateHuanTianShenDianStage,
    Event_WorldCupBetSuccess,
    Event_WorldCupKeyboardSubmit,
    Event_WorldCupKeyboardMaskClick,
    Event_WorldCupHotGameRefresh,
    Event_WorldCupShopRefresh,
    Event_WorldCupRankRefresh,
    Event_WorldCupTabClick,
    Event_WorldCupItemBuySuccess,

    //幻天神殿
    Event_ShowHuanTianShenDian,

    //天道圣源    
    Event_ShowTianDaoShengYuan,
    /*本源装备*/
    Event_BenYuanRefreshEquipAndBag,
    Event_BenYuanEquipEffect,
    Event_BenYuanUnEquipEffect,
    Event_BenYuanQiangHuaInit,
    Event_BenYuanItemClick,
    
    Event_UpdateBenYuanBagList,
    Event_UpdateJieYuanBagList,
    Event_SelectAuctionBagByType,
    
    Event_BenYuanItemLevelUpSuccess,

    Event_BenYuanStepUpInit,
    Event_BenYuanItemStepUpSuccess, //进阶成功

    //天道盛源
    Event_TianDaoShengYuanDropBox,
    Event_TianDaoShengYuanRank,
    Event_TianDaoShengYuanPanel,

    Event_ActiveTianDaoShengYuan,

    Event_BenYuanCompoundRefresh,//本源合成结果刷新

    Event_TianDaoShengYuanLvl,
    Event_ShouHuChangePanleInit,
    //灵爆
    Event_UpdateLingBaoPoint,
    Event_LingBaoUnLockSuccess,
    Event_LingBaoLevelUpSuccess,
    Event_LingBaoQiLingSuccess,
    Event_LingBaoLevelUpInit,
    Event_LingBaoQiLingInit,

    Event_UpdateLingBaoRedPoint,

    Event_ReceiveFuLiDaTingReward,
    Event_UpdateHunLiStage,

    Event_XinHunDaJiPanelType,//切换新婚大吉界面
    Event_UpdateYaoQingBinKePanel,
    Event_UpdateWedingPeopleMaxNum,

    Event_UpdateMarrySceneValue,//更新姻缘副本描述

    Event_UpdateYuYueChengGongPanel, //新婚大吉

    Event_OpenMarrySceneUI,

    Event_UpdateBinKeGuanLiPanel,
    Event_UpdateMarryExp,
    Event_UpdateMarryMeiShi,
    Event_UpdateBaiTang,
    Event_UpdateXiTangTime,
    Event_UpdateMarryItem,
    Event_CloseMarryPlayer,
    Event_UpdateMarryRedPoint,
    Event_UpdateMarryScene,

    //神王历练
    Event_UpdateShenWangLiLian,

    Event_SetGuildLuckyPacketBtnPos,//设置工会红包按钮的坐标

    Event_SetAcRedBagBtnPos,//设置活动红包按钮的坐标
    Event_ShowAcRedBagBtnList,//设置活动红包按钮的显隐
    Event_SetAcRedBagNextStartTime,//设置活动红包按钮下一次出现的时间
    Event_ShowAcRedBagEffect,// 显示红包-开启
    Event_StopAcRedBagEffect,// 隐藏红包-开启
    Event_ShowTipAcRedBag,// 提示有红包可以开启
    Event_PlayAcRedBagBtnItemBaoDian,//播放保存红包按钮的按键爆点特效

    //兵王降临 召唤魔兵
    Event_OnShengLingUnLock,         //解锁
    Event_OnShengLingLevelUp,         //进化
    Event_OnShengLingJieLvlUp,      //魔兵升级
    Event_ShowShengLingPanel,        //打开魔兵界面
    Event_UpdateShengLingRedPoint,   //魔兵界面红点
    Event_InitShengLingSpecial,      //初始化魔兵特效
    Event_UpdateShengLingBossList,
    Event_SetShengLingTarget,
    Event_InitShengLingAllDropList,
    Event_QiLingQH_Step_0,   //器灵强化1
    /// <summary>
    /// This name starts with Evnet_ while its _Step_0 partner above starts with Event_. The two are
    /// still adjacent, so this member equals Event_QiLingQH_Step_0 + 1, but building the name from
    /// a shared prefix plus a step number reaches only the first of the pair.
    /// </summary>
    Evnet_QiLingQH_Step_1,   //器灵强化2
    Event_SanShengQH_Step_0,   //三剑强化1
    /// <summary>
    /// Each _Step_0/_Step_1 pair in this run of six is adjacent, so each _Step_1 is its _Step_0 +
    /// 1. Adding a step number to a _Step_0 value gives the matching _Step_1 only while nothing is
    /// placed between them.
    /// </summary>
    Event_SanShengQH_Step_1,   //三剑强化2
    Event_ShengLingJie_Step_0,   //魔兵升级1
    Event_ShengLingJie_Step_1,   //魔兵升级2
    
    Event_AddJieSoulStone,//添加界魂石

    Event_JieYuanRefreshEquipAndBag,//界源背包与装备刷新
    Event_UpdateJieYuanPoint,//界源积分更新
    Event_JieYuanLevelUpSuccess,//强化成功
    Event_JieYuanDecomposeSuccess,//分解成功

    Event_ShowCardCompoundDlg,//显示卡包合成对话框
    Event_SwitchServer,//切换区服

    Event_UpdateDuoMaoMaoInfo,//更新夺猫猫信息
    Event_UpdateDuoMaoMaoPanel,//更新夺猫猫信息面板
    Event_ClearEvent,//清除当前事件

    Event_UpdatePeiShiCompoundInfo,//界源合成结果刷新

    Event_JieYuanCompoundRefresh,//界源合成结果刷新
    Event_InitPeiShiPanel,
    Event_OnPeiShiSiftUpdate,
    Event_SetSelectPeiShi,//设置选中配饰
    Event_OnPeiShiHeadChange,//配饰头像变化
    Event_OnPeiShiChatChange,//配饰换色

    Event_InitTempCobat,//零时战力变化
    //封魔商店
    Event_UpdateSealCopyEndPanel,
    Event_OpenSealCSUI,
    Event_CloseSealSubUI,
    Event_SwitchSealEncourageType,


    //特制装备
    Event_UpdateTeZhiBag,//特制装备背包更新
    Event_UpdateTeZhiComponent,//特制装备部件更新
    Event_InitTeZhiQiangHua, //初始化强化UI
    Event_OnTeZhiLevelUp, //特制墨宝升级，播放特效
    Event_InitTeZhiSkillTip,//初始化TIP
    Event_SelectTeZhiFenJieItem,//选择分解Item
    Event_CheckTeZhiFenJieRedPoint,//检查特制装备分解的分解的红点
    Event_CheckTeZhiBagRedPoint,//检查特制装备位1-3领取区的红点
    Event_CheckTeZhiRedPoint,//检查有没有特制装备的红点
    //专精界面
    Event_CheckZhuanJingRedPoint,//检查有没有专精装备的红点
    Event_CheckPeiYangRedPoint,//检查有没有专精装备的培养红点
    Event_CheckHuanHuaRedPoint,//检查有没有专精装备的幻化红点

    Event_UpdateZhuanJingItem,//更新专精背包
    Event_ResetZhuanJingList,//重置专精装备列表
    Event_SetSelectZhuanJingItem, //设置专精选中的Item
    Event_SelectZhuanJingFenJieItem,//选择专精分解界面的路径
    Event_UpdateZhuanJingCost,//服务器发来的专精路径的消费
    Event_OnItemZhuanJingClick,//点击专精Item
    Event_OnItemZhuanJingResetClick,//点击专精试练场的Item（重置路数）
    Event_UpdateTeZhiPoint,//更新特制的成长值
    Event_UpdateZhuanJingDownRedPoint,//更新专精下边的问题


    //世界服务器
    Event_OnOpenWorldServerUI,//显示世界地图
    //祝福
    Event_Blessing,
    Event_BlessingTips,
    Event_BlessingRed,
    Event_ExpBlessingRedPoint,
    Event_MainBlessingRed,
    Event_SetSealEffect, //播放修炼晶体的增加修为的特效
    Event_BlessingRoleRed,

    //国王游乐厂
    Event_UpdateShenWangYouLeChangStage,

    //命格
    Event_UndateMingGeInfo,
    /*转职7 血握归一*/
    Event_UpdateChangeJob5RedPoint,
    Event_CloseSelectMingGe,
    Event_InitMingGeTips,
    Event_InitMingGeAllAttrTips,

    //前方告急
    Event_UpdateQianFaRank,//刷新排行信息
    Event_UpdateQianFaBoss,//刷新BOSS信息

    //池鸡
    Event_ShowChiJiMainUI,// 打开池鸡主界面
    Event_CloseChiJiMainUI,// 关闭池鸡主界面
    Event_InitKuaFuChiJi,
    Event_KuaFuChiJiStart,
    Event_UpdateChiJiGameStage,
    Event_InitChiJiEndPingJiaInfo,// 初始化评价
    Event_ChiJiRuMoTime,// 入魔
    Event_UpdateChijiSuoQuan,// 锁圈
    Event_UpdateQianFaStage,

    Event_CloseChiJiUI,
    //神魂技能
    Event_OnOpenStarSoulSkill,
    Event_OnLearnStarSoulSkill,

    //前方告急结束面板
    Event_UpdateQianFaEndPanel,

    //退出池鸡清楚状态
    Event_CleanQianFaStage,

    //神王游乐场进退场UI显隐处理
    Event_ShowQianFaSceneUI,

    Event_ChijiTips,

    Event_ShowEmotinTip,
    Event_GetEmotion,

    Event_UpdateShouHuInfo,

    Event_InitDonationEquipList,

    Event_SetGongChengOpen,

    Event_UpdateGoldEndPanel,//轮回调查
    
    Event_UpdateXiLianEndPanel, //幻天神殿结束UI更新
    //捏脸
    Event_SelectKneadFaceItem,
    Event_SelectKneadFaceItemShow,
    Event_SelectKneadFaceSelectItem,
    Event_ChangeKneadFaceData,
    Event_ChangeClothing,
    Event_ChangeInitClothing,
    Event_ChangeEyeBrow,
    Event_ChangeTatto,
    Event_ChangePupilColor,
    Event_ChangeLip,
    Event_ChangeEye,
    Event_BackCreateRoleUI,
    Event_ChangeKneadFaceTitleText,
    Event_SaveKneadFaceDataOnServer,
    Event_ChangeFaceMesh,
    Event_KneadFaceItem,

    Event_KneadFaceItemSaveStartState,
    Event_KneadFaceItemResetStartState,
    Event_KneadFaceSetPrefab,
    Event_Pillar_Rising,
    Event_AxeEffect,
    Event_CloseTheurgySetting,
    Event_CloseKneadFaceRoot,
    Event_LoadedFaceModel,
    Event_BigSkillShowTime,

    Event_OnDiamondTabSelect,
    Event_SelectDiamondTab,
    Event_SetDiamondTabRedPoint,
    Event_SelectShutWeatherMgr,
    Event_SetWeatherSystemState,

    Event_UpdateLevel2PwdPanel,

    //飞升 复活时提示获得新模型
    Event_ShowGetNewModelUI, 
    
    /***OK邮件***/
    Event_OpenChatMissionPanelInFriendUI,

    Event_ShowDiamondEffect,

    //首冲
    Event_UpdateFirstRechargeBtn,
    Event_UpdateFirstRechargeUIModel,
    //BOSS关注投资
    //参加BOSS次数更新
    //BOSS投资项更改
    //更新BOSS注意menuItem显示
    Event_UpdateBOSSInvestPanel,
    //重置符文寻宝品质论盘
    Event_ResetRuneTreasureEffect,
	Event_SetMissionTypeSelect,

    //从外部改变场景,唯一有效点为更换身份，转职
    Event_SceneChange,
    //回到登陆界面
    Event_Back2Login,
    //SDK登陆
    Event_LoginSDK,
    //UI功能开启
    Event_OnChangeFunctionOpen,

    Event_ShowFuliSign,
    Event_ShowLevelGift,
    //设置UIModel的显隐藏
    Event_SetUiModelFalse,
    //捏脸——移动
    Event_MoveSpecialForCreateRoleUICanSetTime,
    //捏脸——重置移动
    Event_ResetMoveSpecialForCreateRoleUICanSetTime,
    //捏脸——重新设置引导点
    Event_ResetGuaDianForRotateCamera,

    //卡牌星图界面卡牌切换
    Event_UpdateQuickChangeEquip,
    //解锁卡牌切换
    Event_UpdateUnlockQuickChangeEquip,
    //更新卡牌保存状态
    Event_UpdateEquipQuickChangeItemUnlock,
    //显示解锁条目Tip
    Event_ShowEquipQuickChangeItemUnlockTip,

    //幻位历练
    Event_InitCardTrainInfo,
    Event_UpdateCardTrainInfo,
    //更新羁绊
    Event_UpdateJiBanTableItemInfo,
    Event_UpdateJiBanTableItemBtn,
    Event_UpdateJiBanPanel,

    //卡牌红点提示修改
    Event_ShowRedPointForCardPanel,

    //幻位扩展
    Event_UpdateCardExpanedTabRedPoint,
    Event_UpdateCardExpanedMoney,
    Event_UpdateBookItemChain,
    Event_UpdateCardGamePanel,
    Event_UpdateLockExpandPanel,
    Event_UpdateUnLockExpandPanel,
    Event_UpdateLockExpandItem,
    Event_CardExpandIDecomposeSuccess,

    //玩家信息
    Event_BuyItemSuccess,

    Event_RefreshShopBtn,

    Event_KeyBoardValueChange, //键盘点数改变
    //  密码键盘 答题
    Event_PicturePuzzle,
    Event_GetQuestionData,
    Event_UpdateDaTiAnswerInfo,
    Event_UpdateDaTiRankInfo,

    //禁用解析面板
    Event_UpdateLevel2PwdSelectUIType,
    //二次密码回复
    Event_Level2PwdRet,
    //传功功能
    Event_TheInherit,
    //更新传功界面
    Event_UpdateInheritMission,
    //更新传功消耗
    Event_UpdateInheritEnterState,

    Event_ShowRechargeBtn,

    Event_UpdateTipUpBtns,

    Event_SetBottomDescDel,
    //Boss副本
    Event_BossCopySceneItemSelect,

    /// <summary>
    /// Distinct from Event_CheckAllRedPoint. The _RightNow suffix makes a new name with its own
    /// value, not a variant of the earlier member.
    /// </summary>
    Event_CheckAllRedPoint_RightNow,

    Event_CheckOtherMissionIsNull,

    Event_UpdateCurSelectedMissionDiamondId,

    Event_UpdateGuildDinnerStagePanel,
    Event_UpdateGuildDinnerStageCount,//显示现在的阶段与计数

    //属性tab红点
    Event_AttrTabShowRedPoint,//属性主界面tab红点显示

    //送花
    Event_FlowerUIOpen,
    Event_FlowerRetOpen,
    Event_GetFlowerOpen,

    //显示物品的Tip列表
    Event_ShowSpecialTipItem,

    //批量运营活动打开功能解锁
    Event_OnOpenBatchTip,

    //老兵归来切换
    Event_SwitchPanel,

    Event_ChangeJingXiXianGouYPos,//精细限购 改变位置

    //切换XiLian右面板
    Event_SwitchEquipPanelSelect,

    Event_OnSceneLoadEnd,//场景加载完成

    //定时宝箱 活动
    Event_UpdateDingShiBaoXiang,

    //星瑞赛季
    Event_InitXinRuiSeasonPanel,
    Event_UpdateXinRuiRank,

    //众神站 活动二
    Event_UpdateZhongShenDianPanel,
    Event_UpdateAnalyzeItemState,
    /// <summary>
    /// Declared far from the block of Ladder members that begins with Event_LadderMatchTimeOut, so
    /// it is not inside any range drawn over that block.
    /// </summary>
    Event_LadderResetTargetHp,
    Event_UpdateAllTargetAnalyzeItem,

    //角色充值提示
    Event_SetRechargeTipsLabel,

    Event_ShowFunctionQiPao,

    Event_FirstRechargeData,//3980礼包

    //冥界币问卷调查
    Event_SurveyOptionClick, //选项被点击
    Event_SurveyAnswerReply, //选项被点击ret
    Event_SurveyGetReward, //切换国家选择
    Event_SurveyInputSelect, //国家选择框被点击
    /// <summary>
    /// Like EventCheckFuLiRedPoint, this name lacks the underscore after Event, so only its exact
    /// spelling finds it by name.
    /// </summary>
    EventCheckSurveyRedPoint,

    //购买 / 补偿
    Event_PurchaseAndRestitut,

    Event_LingGangTabRedPoint,//灵刚tab红点
    Event_LingGangValueChange,//灵刚值改变
    Event_UpdateTargetLingGang,//更新灵刚值
    Event_UpdateLingGangModelShow,//更新灵刚界面模型
    Event_AddLingGangExp,//添加灵刚经验
    Event_LingGangLevelUp,//灵刚升级
    Event_UpdateLingGangCombat,//灵刚战斗力更新
    Event_LingGangDecompose,//灵刚分解
    Event_LingGangStepLevelUp,//灵刚进阶等级提升
    Event_LingGangSkillLevelUp,//灵刚技能升级
    Event_LingGangSkillReset,//灵刚技能重置
    Event_LingGangFenJieSuccess,//分解成功
    Event_UpdateLingGangZhiYuanRedPoint,//灵刚支援面板红点
    Event_LingGangAccPageRefresh,//预知灵刚数据显示刷新
    Event_LingGangXLingLvUp,//预知灵刚小灵升级

    //虚灵
    Event_XuLingXianZhen,
    Event_XuLingXianZhenBossEnter,
    Event_XuLingXianZhenBossEnterTip,
    Event_XuLingXianZhenBossLeave,
    Event_XuLingXianZhenEndPanel,

    Event_UpdateStrengthenEquipInfo,

    //卡牌抽奖
    Event_OnClosePlacardUI,

    //月度抢购界面
    Event_MondayLuckDrawMissionUpdate,
    Event_MondayLuckDrawItemsUpdate,
    Event_InitMondayLuckDrawShowPanel,
    Event_MondayLuckDrawRollItem,
    Event_UpdateMLDNoticeList,
    Event_MondayLuckDrawRollFail,
    Event_MondayLuckDrawRollNewIcon,
    Event_MondayLuckDrawSelectItemNewIcon,

    /*伙房硬核吃饭回来后接入SDK*/
    Event_StartSDKLogin,
    Event_UpdateGuildWarehouseBagSizeShow,

    //暴击模式
    Event_UpdateJinYongData,
    Event_StopJinYongData,

    /*云购满减更新*/
    Event_YunGouResetRewardShowPanel,
    //游戏界面切换标签
    Event_YunGouSwitchPanel,

    //变天
    Event_SpecialBeginWeatherToMOV, //天气转换为视频
    Event_SpecialFinalWeatherToMOV,

    Event_InitHunJiangXunBaoPanel,
    Event_ShowHunJiangXunBaoItem,
    Event_ShowTreasureShowPanel,//显示主题物品获得
    Event_ShowHunJiangXunBaoFreeCount,

    //因果之缘
    Event_DestinyClickObj,
    Event_DestinyBloodUpdate,
    Event_DestinyBloodRedPoint,
    Event_DestinyHideTab,
    Event_DestinyNatalChartRedPoint,
    Event_DestinyNatalUpdateLevel,
    Event_DestinyNatalUnLock,
    Event_DestinyTemperLevelUp,
    Event_DestinyCultureLevelUp,
    Event_DestinyUpdateRedPoint,
    Event_DestinyInitRedPointFunc,
    Event_DestinyMainUIRedPoint,
    Event_DestinyUpRedPoint,
    Event_DestinyUpdateCombat,
    Event_DestinyHideOtherUI,
    Event_DestinyStoryEnd,
    Event_DestinyGalaxyStoryEnd,
    Event_DestinyGalaxyUnlock,
    Event_DestinyCuiLianTipsBtnClick,
    Event_DestinyCloseTips,
    Event_DestinyCloseCommonItemTips,
    Event_DestinyTemperRedPoint,
    /// <summary>
    /// The first non-Destiny name after twenty-two adjacent Destiny members, from
    /// Event_DestinyClickObj to Event_DestinyTemperRedPoint, which is therefore
    /// Event_DestinyClickObj + 21. Destiny-named members also appear further down, so a range from
    /// Event_DestinyClickObj to the last of them would include this member and the one after it.
    /// </summary>
    Event_UpdateEasterEggPanel,
    Event_UpdateLastYunGouOnLastPanel,

    //从凋谢中苏醒
    Event_DestinySpiritUnlock,//功能解锁
    Event_DestinySpiritStoryEnd,//凋谢故事结束

    //修为
    Event_RealmRedPoint,//修为红点
    //jump to chapter tab
    Event_SwitchToChapterTabInRealm,//切换章节
    //jump to current chapter
    Event_JumpToCurentChapter,//跳转当前章节

    //泰古遗宝物品掉落与消失
    Event_UpdateTargetTaiGuYiBaoItem,
    Event_OnTaiGuYiBaoItemMissTime,

    //赠送充值券
    Event_UpdateIapGiftUI,
    //悟性玩法界面
    Event_InitLuckyRollShowPanel,
    //悟性玩法界面
    Event_InitLuckyRollShowPanelNoType,
    Event_StartOneRoll,
    Event_StartTenRoll,

    Event_OpenLuckyRoll,
    
    Event_OpenShenQiRenZhuTip,

    //无需激活模块
    Event_OpenKaiFuActivityTip,
    Event_OpenKaiFuActivityZheKouShop,

    //魔物猎场
    Event_UpdateBossFirstKill,
    Event_UpdateBossFirstKillTabRedPoint,
    Event_InitBossFirstKillLikeOpen,
    Event_InitBossFirstKillLikeTimeOut,

    //玩法界面显隐
    Event_HideMissionTeamUI,
    Event_ShowMissionTeamUI,
    Event_ShowMissionPanelByTween,

    Event_UpdateCommonActivityMenu,
    Event_SetGetPathItemTuiJianState,
    Event_CheckTuiJianStateAfterBuyItem,

    Event_RefreshSevenStarEnterBtn,
    Event_RefreshSevenStarUI,
    Event_RefreshSevenStarBtnItem,
    Event_RefreshSevenStarSelectBtn,
    Event_SevenStarTabShowRedPoint,
    Event_BreakDestinyCopySceneCollectCameraAnim,

    //命定副本
    Event_DestinyCopySceneCollectCameraAnimOnEnd,//命定副本采集   相机动画播放结束

    //云购抢购次数更新
    Event_UpdateYunGouQiangGouCount,

    //重铸守护
    Event_UpdateRenewShouHu,
    Event_ArtifactSwitchLevelUpPanel,//亢龙鼎 机缘信息UI

    Event_QianKunDuoBaoData,
    //装备获取途径
    Event_UpdateNeedItemInformation,//更新道具获取途径
    //藏宝塔
    Event_ShowCardTreasureResult,//藏宝塔抽奖结果显示界面
    //魂卡排行
    Event_UpdateCardRankData,// 更新魂卡排行
    Event_UpdateCardRankRedPoint,// 魂卡排行红点刷新
    Event_CardChangeTabToFanPai,
    //魂卡纪念
    Event_UpdateCardJiBanGetReward,//纪念界面按键状态更新
    Event_UpdateCardJiBanRedPoint,//切换秘卡界面红点状态
    Event_UpdateCardFanPanState,

    //宗会炼瘴
    Event_UpdateGuildGasRefiningStage,
    Event_RequestGuildGasRefiningRank,
    Event_HideGuildGasRefiningUI,
    Event_GuildGasRefiningCountDown,
    Event_HideGuildGasRefiningCountDown,

    //播放大招特效
    Event_UpdateBagEffectQueue, // Bag被遮挡造成特效播放故安排队处理
    Event_PlayBigSkillEffect, // 播放大招
    Event_CloseBigSkilEffect, // 关闭大招
    Event_PlaySnapShotEffect,
    


    /*拍卖行*/
    Event_OnAuctionPasswordUIOpen,

    //打开技能表现特效
    Event_OpenSkillEffectRoot,

    //等到主界面初始化完成才触发的事件（积分商城限时物品贩卖启动时改事件立刻触发），主要用途为触发在这之前无法触发的逻辑和事件
    Event_CheckTunShiEvent,

    //回收活动图标和活动红点
    //清除某个分配在系统活动入口类型里的活动数据缓存
    Event_RecyleActivityMenu,


    Event_AddTopRightFirstOpenDataId,
    //星魂界面穿戴兵装增加经验条
    Event_UpdateStarSoulAddExpIcon,

    /****液灵分解****/
    Event_UpdateInfoAfterLingBaoDecompose,//被动技能提示
    Event_AddNewPassiveSkill,

    /*三人行*/
    Event_UpdateMarryGiftPanelInfo,
    Event_UpdateMarryXinWuData,
    Event_OnceShoutTeamTarget,
    Event_UpdateMarryCopyScenePanelInfo,
    Event_UpdateMarryTestIconPanel,
    Event_UpdateMarryFubenEndPanel,
    Event_UpdateMarryTabRedPoint,

    /*END*/
    //晴缘点选择伴侣时
    Event_UpdateMarryInfoPartnerInfo,//更新姻缘信息:伴侣列表等
    Event_UpdateMarryShopItemList,//缘分商城的商品列表等
    Event_UpdateMarryMissionItemList,//结婚任务列表
    /*c2n2*/
    Event_ShowYinYuanPanelBtn,
    Event_CoinSelectSceneEndPanel,
    Event_UpdateCoinSceneEndPanel,

    Event_UpdateShenTongSelect,
    Event_OpenChatRobot,


    //地宫
    Event_SetDymaticSceneEffect,
    //特殊封神九
    Event_SetDymaticSceneEffectBoss,
    //封神
    Event_RemoveMonsterLine,
    //地下城
    Event_UpdateAutoEquipUIAfterDeletItem,

    Event_InheritBtnOnClick,
    Event_ResetInheritBtn,
    //冰坡原活动场景播放下雪特效
    Event_PlaySnowEffectInBingPoYuan,
    //命定副本播放执行任务时的镜头特写动画
    Event_PlayDestinyCopySceneCameraEffect,
    //影响显示进度条的位置
    Event_SetProgressBarShowByDestinyCopyScene,
    //移动主界面（命定副本）
    Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene,
    //移动主界面结束后回调（命定副本）
    Event_MoveSpecialForMainUIEnd_DestinyCopyScene,
	//练气界面
	Event_UpdateRealmPracticePanel,
	Event_UpdateRealmPracticeRedPoint,

    //寻宝玩法
    Event_AcTreasHuntCheckAndAddShowHunt,
    Event_AcTreasHuntCheckAndAddShowHuntEnter,
    Event_GC_BuyAncientSealShop,
    Event_GC_BuyAncientSealShopCostItem,
    Event_AcTreasHuntCheckIsExitPoint,
    Event_GC_RewardAncientSeal,
    Event_AcTreasHuntItemExplosionEffect,
    Event_AcTreasHuntSetRedShow,
    Event_AcTreasHuntSetRedItemShow,

    //钻石充值
    Event_SetDiamondCzEffectActive,

    Event_PlayFlowerEffect,

    Event_InitGuildShopSwitchInfo,

    Event_SetActivityRedPointFlag,

    //接受房间数据
    Event_SetRobotMemberData,

    //装备融合相关   start
    Event_EquipFusionLeftSelect,
    Event_EquipFusionCenterItemUpdate,
    Event_EquipFusionBottomSelect,
    Event_UpdateFusionData,
    Event_CheckEquipFusionRedPoint,
    //装备融合相关 end

    Event_LimitActivityClose, //关闭限时活动界面

    Event_GetChickenLittleGiftReward,
    Event_GetChickenLittleMissionReward,
    Event_ShowKuaFuActivityMainUI,
    Event_CloseKuaFuActivityMainUI,
    Event_OpenKuaFuUI,
    Event_CloseKuaFuUI,
    Event_UpdateKuaFuPoint,                       //更新跨服活动的界面数据
    Event_UpdateChickenLittleWaitRoomNum,
    Event_InitKuaFuActivityPanel,
    Event_GetChickenLittleGuardData,              //成功获取开局次数
    Event_UpdateKuaFuSkill,                       //更新跨服活动获得的技能
    Event_StopChickenFittleMatchSound, //跨服经典关闭匹配音效
    Event_ChickenLittleGameOver,

    //无需激活模块
    Event_SingleStarWishUpdate,
    Event_TenStarWishUpdate,
    Event_InitStarWishShowPanel,
    Event_UpdateStarWishNoticeList,

    Event_InitBottleReward,
    Event_UpdateCount,
    Event_UpdateBottleData,
    Event_SetFindExpBallActive,
    Event_GetFindExpBallData,
    Event_UpdateActivityRedPoint,
    //刷新强化装备tag的红点显示
    Event_UpdateEquipStrengthenTagInfo,

    Event_RequestOtherPlayerFaceInfo,

    Event_UpdateGuildInfoTabRed,

    Event_UpdateChickenLittleHp_Other, //五虎上将其他人的放血

    //播放洗炼右边的特效
    Event_PlayXiLianOpenRightPanelEffect,

    Event_RefreshChickenLittleDailyMissionRedPoint,    //跨服经典的日常任务红点刷新
    Event_RefreshChickenLittleMysteriousGiftRedPoint,  //跨服经典的神秘宝箱红点刷新

    //跨服卡牌活动
    Event_UpdateGreetingCardPanel,    //贺卡活动数据刷新
    Event_UpdateGreetingCardGetReward,  //贺卡活动领取任务奖励
    Event_UpdateCheckCardPanelForDelete, //贺卡查看界面删除卡牌
    Event_UpdateCheckCardPanelForOpen, //贺卡查看界面开启贺卡
    Event_ShowSendCardUI,  //贺卡查看界面打开送卡界面
    Event_GreetingCardSelect,  //贺卡筛选
    Event_UpdateGreetingCardRedPoint, //贺卡界面红点

    Event_ChangeShenTongName,   //改变神通名字
    Event_CloseNpcPaoPaoUi,      //关闭Npc泡泡ui

    // 跨服活动
    Event_UpdateChickenLittleEndUi,//跨服经典结束界面刷新



    // stoneraffle
    Event_MergeXianShiBoxBuy,

    //战甲卸载
    Event_ZhanJiaDecomposeSuccess,
    Event_ZhanJiaSellSuccess,
    Event_ZhanJiaLeftSelect,
    Event_ZhanJiaHistroyLeftSelect,
    Event_ZhanJiaActive,
    Event_EquipZhanJiaItem,//装备战甲条目
    Event_ShowZhanJiaTrainPanel,
    Event_ShowZhanJiaBagPanel,
    Event_ShowZhanJiaHistroyPanel,
    /// <summary>
    /// Like Event_AddorDeleteShenShouItem, one value stands for both selecting and deselecting; the
    /// enum does not say which.
    /// </summary>
    Event_AddorDeleteZhanJiaItem,//选中的添加，或者取消  
    Event_CheckZhanJiaMainIconRedPoint,//检查主界面红点

    Event_ZhanJiaTrainUpdateMain,//战甲更新--主界面
    Event_ZhanJiaTrainUpdate,//战甲更新--界面
    Event_CheckZhanJiaRedPoint,
    //战宠副本
    Event_CombatPetCopySceneUnitItem, //移动道具
    Event_UpdateCombatPetEndPanel,//结束界面
    Event_CombatPetEndShowStar,//结束界面

    Event_CombatPetCSUpdate,//副本界面更新

    //战宠
    Event_WarPetDecomposeSuccess,   //分解战宠道具成功
    Event_AddWarPet,        //添加战宠
    Event_WarPetLevelUpGold, //战宠升级消耗
    Event_WarPetLevelUp,    //战宠升级
    Event_UpdateWarPetSkill,     //更新战宠技能
    Event_UpdateWarPetSkill_Sound,     //更新战宠技能_音效
    Event_GetWarPetTianFu, //获得战宠天赋技能
    Event_UpdateTianFuPanel,    //更新天赋面板
    Event_UpdateWarPetAddExpIcon,   //到达战宠等级上限需要穿戴战宠经验
    Event_SelectWarPet,    //选择战宠
    Event_UpdateLeftWarPetInherit,     //更新左侧战宠的传功道具
    Event_UpdateRightWarPetInherit, //更新右侧战宠的传功道具   
    Event_ShowWarPet,
    Event_UpdateSkillLevelUp, //更新左上角战宠强化技能等级
    Event_UpdateMainUIWarPetSkillIcon, //切换战宠后，更改技能图标
    Event_Effect_SkillLevelUp, //技能强化的特效
    Event_Effect_UseSkill, //使用强化技能的特效
    Event_RedPoint_SkillLevelUp,//技能强化红点处理
    Event_RedPoint_WarPetTab, //战宠每个界面的红点处理

    Event_ShowTianFuTab,//转战宠天赋界面
    Event_UpDateDecomposesRedPoint,

    Event_AutoAnchorSkillBar, //战宠
    Event_ActiveMainSkillBtn,
    Event_CheckLevelUpRedPoint,

    Event_UpdateEvolvePanel,//更新进化面板
    Event_GetWarPetModelShowStarCount,//获取进化界面下的模型星级数量

    Event_UpdateSwallowPanel, //更新吞噬界面
    Event_ShowSwallowSuccessPanel,//显示吞噬成功界面
    Event_WarPetCompoundSuccess,
    
    //战术手册
    Event_UpdateTacticalLeftPanel, //左边悬浮按钮 更新
    Event_UpdateTacticalRightPanel, //右边悬浮按钮 更新

    //FIFA新老玩家回归系统
    Event_UpdateAcQBStepMissionRed,
    Event_UpdateAcQBStepMissionAwList,
    Event_UpdateAcQBPropExpRed,
    Event_UpdateAcQBPropRewardRed,
    Event_UpdateAcQBPropExp,
    Event_UpdateAcQBPropReward,

    Event_SetShopId,

    Event_UpdateZhanJiaCSEndPanel,
    Event_RefreshZhanJiaRank,
    Event_SetZhanJiaShopCSShop,
    Event_RefreshZhanJiaCSShop,
    Event_RefreshLSShopItemBtn,

    Event_RefreshTaiGuRelicPanel,//刷新泰古遗宝界面

    //画卷
    Event_UpdatePaintMissionItemState,
    Event_UpdatePaintLevelExp,
    Event_UpdatePaintRewardList,
    Event_UpdatePaintBuyPanel,

    Event_InitPaintShowPanel,

    /***购买等级***/
    Event_UpdateBuyLevelPanel,//更新购买等级界面

    Event_CheckPaintRedPoint,

    Event_ResortMissionList,//重新排序任务列表

    Event_ResetPaintPanelFakeObj,

    //王城保卫
    Event_SetNeedShowScene, //履行宣言

    //战场系统
    Event_GC_SyncBattlefield, //同步状态
    Event_GC_BattlefieldCampData, //阵营数据
    Event_QXuanJoinSuccess, //成功加入王城保卫
    //小红点
    Event_TipQingXuanCtrl, //清玄小红点
    //左上角清玄小提示红点
    Event_QXuanRedBtnGoBattle,

    //清玄贡献榜UI更新
    Event_QXuanUpdateZhenYingPanel,
    //BOSS信息
    Event_QXuanUpdateBossInfoPanel,
	//幻兽界面装备刷新
    Event_UpdateCombatPetEquipPanel,
    Event_CombatPetEquipDecomposeSuccess,

    Event_CombatPetEquipStrengthenOrStarUpgradeSuccess,
    Event_OpenComatPetStarUpgradePanel,
    Event_CloseWarPetEquipBagUI,

    /***奇缘***/
    Event_UpdateQiYuanMission,
    Event_XingYunExtraData,
    Event_XingYunRollDraw,
    Event_UpdateXingYunMissionState,
    Event_UpdateRewardState,
    Event_UpdateXingYunSlider,
    Event_UpdateQiYuanRedPoint,//更新奇缘红点

    //洗炼界面界魂专精界面修复
    Event_UpdateSoulPowerPanel,
    Event_SoulPowerDecomposeSuccess,
    /// <summary>
    /// Gold, Wood, Water, Fire and Soil are five consecutive members in that order.
    /// Event_UpdateSoulPowerGold + 4 is Event_UpdateSoulPowerSoil, and any offset-based lookup
    /// across them depends on this order staying as declared.
    /// </summary>
    Event_UpdateSoulPowerGold,
    Event_UpdateSoulPowerWood,
    Event_UpdateSoulPowerWater,
    Event_UpdateSoulPowerFire,
    Event_UpdateSoulPowerSoil,
    Event_SetSoulPowerPanel,

    /***S转职神格归一***/
    Event_UpdateChangeJob6RedPoint,
    Event_CloseSelectChangeJob6Tips,
    Event_UpdateChangeJob6Info,
    Event_InitChangeJob6Tips,

    /***嗜血战场***/
    Event_ZhuTianBaoLunUpdateMoneyAndDrawCount,
    Event_ZhuTianBaoLunUpdatePanelAfterBuy,

    //揭令
    Event_UpdateJLAttrPer,
    Event_JiLingGetReward,
    Event_JiLingChangeTreasureScene,
    Event_JiLingUpdateRewardList,
    Event_JiLingUpdateMapTips, //更新地图tip宝箱显示

    Event_JLUpdateQiLing,
    Event_JLUpdateQiLingMoney,
    Event_JLUpdateQiLingDecompose,
    Event_JLUpdateTianmingMoney,
    Event_JLUpdateTianming,

    Event_JLUpdateTianmingRedPoint,
    Event_JLUpdateQiLingRedPoint,

    Event_JLUpdateTianMingDecompose,
    Event_JiLingJingJieLevelUpSuccess, //境界提升成功
    Event_JiLingUpdataBagItems, //更新天命背包和器灵背包
    Event_JiLingWuHunLevelUpSuccess,//揭令界面悟魂升级Item

    Event_JiLingOnMapTipsClose,
    Event_JiLingAttrShowType,
    Event_JiLingRedPoint,//揭令界面红点

    Event_JLTreeIconState, /*在天命界面中，切换激活状态整理tag的状态*/

    /***装备神饰***/
    Event_UpdateShenShiRedPoint,
    Event_SwitchShenShiPanel,
    Event_ShowResetShenShiPanel,
    Event_SwitchYuanShenPanel,
    Event_UpdateHuaShenInfo,
    Event_ShenShiLevelUp,
    Event_ShenShiReset,
    Event_ChangeExpBar,
    Event_ClearYuanShenExp,
    Event_YuanShenOpen,

    /***九魂扩展***/
    Event_UpdateChangeJob7RedPoint,//幻天神殿转7按键显式
    Event_ShowYuanShenExp,
    Event_ShowYuanShenExpByMinute,
    Event_UpdateShenZhiJingUnit,
    Event_ChangePanelShow,
    Event_UpdateYuanShenInfo,
    Event_CloseSelectYuanShen,
    Event_InitYuanShenTips,

    /***神装培育优化***/
    Event_UpdateCollectionEquip,
    Event_UpdateReplaceCollectionEquip,
    Event_UpdateShenZhuangStrengthenInfo,
    Event_UpdateShenZhuangCompound,
    Event_UpdateQuickChangeFavEquip,
    Event_UpdateUnlockQuickChangeFavEquip,
    Event_UpdateCollectRedPoint,
    Event_UpdateShenZhuangPoint,

    /***神饰宝石***/
    Event_DiamondCuiLianSuccess,
    Event_DiamondCuiLianMain,
    Event_DiamondChaiJieSuccess,
    Event_UpdateDiamondRedPoint,

    Event_DiamondGongZhenSuccess,
    Event_DiamondGongZhenRedPoint,
    Event_DiamondCuiLianRedPoint,
    Event_DiamondRedPoint,

    //至尊寻宝
    Event_ChaoFanTreasureSelectItem,
    Event_UpdateChaoFanTreasureInfo,
    Event_TreasureCheckLevel2Pwd,

    /***命运轮盘，展示加载点,它自己没有加载点***/
    Event_UpdateShenYuFlag,
    Event_UpdateShenYuPanel,
    Event_UpdateShenYuScoreRewardPanel,
    Event_UpdateShenYuRankList,
    Event_UpdateShenYuRedPoint,
    Event_UpdateShenYuSCCount,
    Event_OnOpenShenYuServerPanel,


    Event_UpdateOccupyStar,
    //星域突袭
    Event_SetXingYuTuStarInfo,
    Event_OpenShenWangUIByOuter,
    Event_ShowShenWangUIByOuter,

    Event_ShenWangDianMainObjClick,
    Event_ShenWangDianSubObjClick,
    Event_ShenWangMainItemSelect,
    Event_ShenWangSecondItemSelect,
    Event_ShenWangSecondItemSelectRes,
    Event_ShenWangInterludeTween,
    Event_ShowShenWangMainAttrPanel,
    Event_ShowShenWangEquipOptTips,
    Event_ShenWangMemberActive,
    Event_ShenWangEquipActive,
    Event_ShenWangEquipLevelUp,
    Event_ShenWangEquiped,
    Event_ShenWangAnimationOver,
    Event_UpdateShenWangAttrView,
    Event_UpdateShenWangLegendSkillInfo,
    Event_UpdateShenWangEquipSlot,
    Event_UpdateShenWangFetterView,
    Event_UpdateShenWangFetterCondition,
    Event_UpdateShenWangFetterRedPoint,
    Event_UpdateShenWangDetailTabRedPoint,

    Event_ChengZhangLiBaoUpdate,
    Event_ZhanDouLiBaoUpdate,
    Event_ChengZhangLiBaoExtraRewardUpdate,
    Event_WuShuangZhanLingUpdate,
    Event_ShenWangZhanLingUpdate,
    Event_ShenWangZhanLingRedPoint,


    Event_UpdateXingYuData,
    Event_UpdateXingYuRankData,
    Event_ShowMineCountInfo,
    Event_CloseMineCountInfo,
    Event_ShowChestCountInfo,
    Event_CloseChestCountInfo,

    Event_SyncAllGroupPointObjPos,
    Event_BigMineCollectComplete,
    Event_SmallMineCollectComplete,
    Event_BigChestCollectComplete,
    Event_SmallChestCollectComplete,

    Event_XingYuCopySceneEndPanel,

    //天际宝阁消息回调
    Event_TianJiBaoHe_Sync,
    Event_TianJiBaoHe_Refresh,
    Event_TianJiBaoHe_Confirm,
    Event_TianJiBaoHe_Reset,
    Event_TianJiBaoHe_OpenCell,
    //返回开牌消息回调
    Event_XingYuFanPaiAfterClick,//返回开牌后处理
    Event_XingYuCopySceneUpdateDamage,

    /***八重归一 ***/
    Event_InitChangeJob8TipPanel,
    Event_UpdateChangeJob8MissionTipPanel,
    Event_UpdateChangeJob8Panel,
    Event_UpdateChangeJob8StagePanel,
    /// <summary>
    /// The digit in names such as this one, and in the ChangeJob4 to ChangeJob7 members above, is
    /// part of the identifier. It has no link to the member's value, which is set by position.
    /// </summary>
    Event_UpdateChangeJob8RedPoint,
    Event_Change8StageAutoPatrol,

    /***神魔江渔降临倒计时***/
    Event_InitShenMoJiangYuBuyCountUI,
    /***额外VIP奖励***/
    Event_ShowGetVipDayGifts,
    Event_UpdateRechargeModel,


    //幻天抽奖记录
    Event_UpdateTreasureActivityUI,
    Event_UpdateAllPeopleTreasurePanel,
    Event_UpdateTimeLimitedTreasurePanel,
    Event_UpdateTreasureHunterPanel,

    Event_GuShenOpenTab,
    Event_UpdateGuShenPoint,
    Event_UpdateGuShenTabRedPoint,
    Event_GuShenZhuZhanRedPoint,
    Event_GuShenRefreshEquipAndBag,
    Event_GuShenEquipItemUpdate,
    Event_GuShenUnLockUpdate,
    Event_GuShenSelectItem,
    Event_GuShenEquipEffect,
    Event_GuShenLevelUpSuccess,
    Event_GuShenDecomposeSuccess,
    Event_ShowGuShenAutoEquipUI,
    Event_CloseGuShenAutoEquipUI,
    Event_GuShenZhuZhanOpen,
    Event_GuShenZhuZhanUpdate,
    Event_CloseGuShenZhuZhanTip,
    Event_DiamondBagUpdate,
    Event_DiamondInlayUpdate,
    Event_DiamondInlayEffect,
    Event_DiamondDecomposeSuccess,
    Event_DiamondLevelUpSuccess,
    /// <summary>
    /// Shares the Event_UpdateEquipSfit prefix with the three members near the auction group but
    /// sits far from them. Its value is not next to theirs.
    /// </summary>
    Event_UpdateEquipSfit_GuShenDiamond,
    Event_UpdateGuShenEquipCompound,
    Event_UpdateGuShenDiamondCompound,
    Event_InitGuShenAutoEquip,

    Event_UpdateOldGoldItemPoint,

    //七元宝阁
    Event_QiYuanBaoGe_PlayRewardsAnim,      //领取界面碎片播放动画
    Event_QiYuanBaoGe_AwardRecord,          //游戏界面右滑栏信息数据更新

    /***黑卡***/
    Event_BlackCard_Sync,                 //黑卡数据返回
    Event_BlackCard_GetTaskRewards,      //黑卡任务领取
    Event_BlackCard_GetFreeRewards,      //黑卡普通奖励领取
    Event_BlackCard_GetPaidRewards,      //黑卡VIP奖励领取
    Event_BlackCard_GetTotalFreeRewards, //黑卡普通任务总奖励礼包领取
    Event_BlackCard_GetTotalPaidRewards, //黑卡VIP任务总奖励礼包领取
    /// <summary>
    /// The last of seven adjacent BlackCard members, so its value is Event_BlackCard_Sync + 6.
    /// </summary>
    Event_BlackCard_VipCardUpdate,        //黑卡开通及续费界面购买卡片计算
    
    // 神碑祈愿
    Event_ActivityPrayRecordUpdate,           // 记录更新
    Event_ActivityPrayDrawOne,                // 单抽
    Event_ActivityPrayDrawTen,                // 十抽
    Event_UpdateActivityPrayPoint,            // 更新献祭值
    Event_InitActivityPrayShowPanel,          // 初始化神碑祈愿界面
    /// <summary>
    /// The last of six adjacent members starting with Event_ActivityPrayRecordUpdate, which equals
    /// that member + 5. Two of the six do not start with Event_ActivityPray, so a name filter and a
    /// value range over this block give different sets.
    /// </summary>
    Event_ActivityPrayShopUpdate,             // 更新商店

    // 玩家信息
    Event_CommunityActivity,

    Event_CloseChatPanel_Shot,

	Event_JuBaoPen_SyncData,
	Event_JuBaoPen_DrawResult,
	Event_JuBaoPen_GlobalList,
    /***天育神典***/
    Event_UpdateTianYu,
    Event_ShowTianYuRechargeRedPoint,

    //隐藏服务器信息
    Event_CloseServerUI,

    Event_CloseQualitySetPanel,
    Event_CloseChatingSetPanel,

    /***每日的大钟钩 GC_OpenDazhiGouUI***/
    Event_OpenDaZhiGouUI,
    Event_DaZhiGouDailyUpdate,

    Event_JianBaoGe,
    Event_JianBaoGeResult,
	Event_NiuDanJi,
	Event_OpenNiuDanJi,

	//星魂模块————————
	Event_MaiDianStarSoulMessageRet,
	Event_MaiDianStarSoulShowPartUnlockInfo,
	Event_MaiDianStarSoulChuZhanUpdate,
	Event_MaiDianStarSoulChuZhanInit,

    //怪物之城
    Event_UpdateGZLYPanel,
    Event_UpdateGZLYActivate,
    Event_UpdateGZLYJump,
    Event_GZLYPlayEffect,

    Event_ShowMaiDianStarSoul,
    Event_InitNewRecharge,
	Event_UpdateNewRecharge,

    Event_OpenMergeRankUI,
    Event_MergeConsumeRankUpdate,
    Event_OpenMergeRankTip,

    Event_Change2DMode,

	//回流卡洗练
	Event_UpdateHuiJiPanel,
    Event_UpdateHuiJiRedPoint,
    Event_RefHuiJiBtn,

    Event_RefreshPenRewardItemBtnState,
    Event_RefreshFuDaiRewardItemBtnState,
    Event_InitFuDaiShowPanel,
    Event_UpdateJuBaoRedPoint,
    Event_UpdateJFuDaiReward,
    Event_UpdateJWarehouseList,
	Event_UpdateFuDaiPanel,
	Event_UpdateJuBaoPenPanel,

	/***特权宝典***/
	Event_RecvPrivilegeData,
	Event_RecvVipHaoliData,
	Event_TakeVipHaoliTaskRewards,
	Event_TakeVipHaoliStageRewards,
	/*********杂耍铺************/
	Event_ActivityZaDanList,
	Event_ActivityZaDanRecordUpdate,
	Event_ActivityZaDanFreeUpdate,
	Event_ActivityZaDanAwardUpdate,
	/// <summary>
	/// Event_ActivityZaDanList through this member are five consecutive values, so this one is
	/// Event_ActivityZaDanList + 4. The next member is not ZaDan-named.
	/// </summary>
	Event_ActivityZaDanRedPointUpdate,
    Event_UpdateBaiWanState,

    //荣耀武装升级
    Event_RongYaoAwakeLevelUp,
    
	Event_CloseNewSkillTips,

    //怪物之城
    Event_CollectSuitJiHuo,

    //龙魂
    Event_UpdateLongHunPanel,
    Event_UpdateLongHunActivate,
    Event_UpdateLongHunJump,
    Event_LongHunPlayEffect,

/***武道会***/
	Event_OfflineCompetitionGetKeyBoardNum,
	Event_OfflineCompetitionGetKeyBoardBack,
	/// <summary>
	/// These keyboard members copy the Sumbit spelling of Event_GetKeyBoardSumbit but are separate
	/// constants with much larger values. Event_WorldCupKeyboardSubmit is spelled Submit, so names
	/// must be matched exactly.
	/// </summary>
	Event_OfflineCompetitionGetKeyBoardSumbit,
	Event_OfflineCompetitionSyncData,
	Event_OfflineCompetitionTopThreeData,
	Event_OfflineCompetitionRewardShowPanel,
	Event_OfflineCompetitionEndPanel,
    Event_OfflineCompetitionBuyTicketRet,
    Event_RestOfflineCompetitionCountTime,
    Event_OfflineCompetitionResetTargetHp,

    Event_ShowOfflineCompetitionMainUI,
    Event_CloseOfflineCompetitionMainUI,
    Event_OfflineCompetitionUpdatePanelAfterGetReward,

    Event_NewFirstSwitchTab,
    Event_NewFirstRechargeUIModelUpdate,

    Event_ChongJiGiftBtnUpdate,

    /// <summary>
    /// The trailing 2 makes this a separate member from Event_UpdateBaiWanState; it is not a second
    /// value of that member.
    /// </summary>
    Event_UpdateBaiWanState2,
	Event_MissionChange,
	Event_SelectStarSoulSZId,
	
	Event_SendParagmaTokeInfo,
	Event_SendParamToStarSoulUnlockPanel,
	Event_UpdateStarSoulGM,

    //节日预活动通用化
    Event_SpActivityTabRedPoint,
	Event_SpMissionInfo,
	Event_SpSignInfo,
	Event_SpGiftUpdateState,
	Event_SpSelectGiftUpdateData,
	Event_SpSelectGiftSendInfoToTipUI,
	Event_SpSelectGiftSendInfoToNormalUI,

    Event_KaiFuBoardShowPlacardUI,

    Event_ShenYuKuaFuRankUpdate,
	Event_ShenYuKuaFuRankAwardUpdate,
    /// <summary>
    /// Last member, and the trailing comma is legal C#. Values run without a gap from 0, because
    /// the explicit 0 to 13 and 15 fit the implicit 14 and everything after counts up by one, so
    /// this value equals the member count minus one, and Enum.GetValues(typeof(EEventType)).Length
    /// is that value + 1. Appending new members after this one is the only way to add events
    /// without changing any existing value.
    /// </summary>
    Event_ReviewBtnUpdate,
}
