/*
 * Holds the key and event-name strings for a channel SDK and analytics events, and builds the role
 * payload that is sent to ChanConnector.GameEvent. GetRoleData starts from
 * ChanConnector.GetJsonData and adds role, server, currency, VIP, timing, power, guild, name,
 * level and sex fields from the main player, the login account data and the player data pool.
 * Dot(string) forwards that payload only for whitelisted event types, tagging it with event_type
 * and a dataType code. DotCreatRole builds the same payload for role creation without the
 * whitelist and writes the given role id and name over the gathered ones. GetRoleData also updates
 * ChanConnector.CacheRoleLevel as a side effect.
 */
using System.Collections.Generic;
using UnityEngine;
using Mathf = UnityEngine.Mathf;

using Random = UnityEngine.Random;

public class SdkEvent
{
    /// <summary>
    /// Lower-camel keys that GetRoleData and DotCreatRole write into the role payload; they differ
    /// in case from the EVENT_PARAM_* keys with similar meaning, so the two sets never collide.
    /// </summary>
    public const string PARAM_SERVER_ID = "serverID";
    public const string PARAM_SERVER_NAME = "serverName";
    public const string PARAM_ROLE_ID = "roleID";
    public const string PARAM_ROLE_NAME = "roleName";
    public const string PARAM_ROLE_LEVEL = "roleLevel";
    public const string PARAM_VIP_LEVEL = "vipLevel";
    public const string PARAM_CREATE_TIME = "roleCreateTime";
    public const string PARAM_FIGHT_POWER = "rolePower";
    public const string PARAM_USER_BALANCE = "leftYuanBao";
    public const string PARAM_PART_NAME = "partyName";
    public const string PARAM_PART_SEX = "sex";
    public const string PARAM_LEVELUP_TIME = "leveluptime";

    /// <summary>
    /// Values written to the payload's event_type field by Dot and DotCreatRole; only the types
    /// listed in mDotEventDict get through Dot.
    /// </summary>
    public const string EVENT_CREATEROLE_SUCCESS = "EVENT_CREATEROLE_SUCCESS";
    public const string EVENT_SELECT_ROLE_SUCCESS = "EVENT_SELECT_ROLE_SUCCESS";
    public const string EVENT_ENTER_GAME = "EVENT_ENTER_GAME";
    public const string EVENT_USER_ROLE_LEVELUP = "EVENT_USER_ROLE_LEVELUP";
    public const string EVENT_USER_VIP_LEVELUP = "EVENT_USER_VIP_LEVELUP";
    public const string EVENT_USER_LOGOUT = "EVENT_USER_LOGOUT";
    public const string EVENT_ROLENAME_CHANGE = "EVENT_ROLENAME_CHANGE";

    public const string EVENT_ROLE_FIREST_CREATE = "EVENT__ROLE_FIREST_CREATE";

    /// <summary>
    /// 至尊币
    /// </summary>
    public const string EVENT_SYNC_COIN = "EVENT_SYNC_COIN";

    // event names
    public const string EVENT_NAME_GAME_START = "EventGameStart";
    public const string EVENT_NAME_INIT = "EventInit";
    public const string EVENT_NAME_GAME_LOGIN = "EventGameLogin";
    public const string EVENT_NAME_MISSION = "EventMission";
    public const string EVENT_NAME_GET_LEVEL = "EventGetLevel";
    public const string EVENT_NAME_GET_STORE_COIN = "EventGetStoreCoin";
    public const string EVENT_NAME_GET_GAME_COIN = "EventGetGameCoin";
    public const string EVENT_NAME_GAME_RESUME = "EventGameResume";
    public const string EVENT_NAME_PURCHASE_ITEM = "EventItemPurchase";
    public const string EVENT_NAME_USE_ITEM = "EventItemUse";
    public const string EVENT_NAME_REGISTRATION = "EventRegistration";
    public const string EVENT_NAME_ACTIVATED_APP = "fb_mobile_activate_app";              //Facebook只关心是否激活，故独立成一个事件
    public const string EVENT_NAME_SENDOPENID = "SendOpenIdToServer";
    public const string EVENT_NAME_CUSTOM = "SendCustomEvent";
    public const string EVENT_NAME_PURCHASE_START = "EventPurchaseStart";
    public const string EVENT_NAME_PURCHASE_CANCEL = "EventPurchaseCancel";
    public const string EVENT_NAME_PURCHASE_OK = "EventPurchaseOK";
    public const string EVENT_NAME_STORE_OPEN = "EventStoreOpen";
    public const string EVENT_NAME_CHAT = "EventChat";
    public const string EVENT_NAME_GAMEMAIL = "EventGameMail";
    public const string EVENT_NAME_GAMEMAIL_RECEIVE = "EventGameMailReceive";
    public const string EVENT_NAME_SKILL_UP = "EventSkillUp";
    public const string EVENT_NAME_TEAM_CREATE = "EventTeamCreate";
    public const string EVENT_NAME_TEAM_JOIN = "EventTeamJoin";
    public const string EVENT_NAME_TEAM_QUIT = "EventTeamQuit";
    public const string EVENT_NAME_OPEN_BACKPACK = "EventBackPackOpen";
    public const string EVENT_NAME_ENTER_ACTIVITY = "EventActivityEnter";
    public const string EVENT_NAME_CHAT_OPEN = "EventChatOpen";
    public const string EVENT_NAME_CHAT_OPEN_GUILD = "EventChatOpenGuild";
    public const string EVENT_NAME_COMBAT_POWER = "EventCombatPower";
    public const string EVENT_NAME_GAME_USER_INFO = "EventGameUserInfo";
    public const string EVENT_NAME_STORE_CLOSE = "EventStoreClose";
    public const string EVENT_NAME_GIFT_CODE = "EventGiftCode";
    public const string EVENT_NAME_PATH_START = "EventPathStart"; //修炼
    public const string EVENT_NAME_PATH_END = "EventPathEnd";
    public const string EVENT_NAME_STAGE_START = "EventStageStart";
    public const string EVENT_NAME_STAGE_END = "EventStageEnd";
    public const string EVENT_NAME_ITEM_GET = "EventItemGet";
    public const string EVENT_NAME_CS_OPEN = "EventCSOpen";
    public const string EVENT_NAME_CS_SEND = "EventCSSend";
    public const string EVENT_NAME_STAGE_QUICK_PASS = "EventStageQuickPass";
    public const string EVENT_NAME_TOOLLIST_TRACK_CLICK = "EventToollistTrackClick";

    // TalkingData - 礼包派发
    public const string EVENT_NAME_RECEIVE_GIFTS = "EventReceiveGifts";

    // TalkingData - 关卡、等级相关
    public const string EVENT_PARAM_USER_VIPLEVEL = "VIPLevel";
    /// <summary>
    /// Only EVENT_PARAM_USER_VIPLEVEL and the keys below are names; no method in this class reads
    /// them.
    /// </summary>
    public const string EVENT_PARAM_USER_CASH_POINT = "CashPoint";
    public const string EVENT_PARAM_USER_GAME_POINT = "GamePoint";
    public const string EVENT_PARAM_GIFT_ITEM_ID = "ItemID";
    public const string EVENT_PARAM_STAGE_ID = "StageID";
    public const string EVENT_PARAM_PASS_NUM = "PassNum";
    public const string EVENT_PARAM_APPID = "Appid";
    public const string EVENT_PARAM_SUBTYPE = "SubType";
    public const string EVENT_PARAM_LINKURL = "LinkUrl";

    // 广告
    public const string EVENT_PARAM_PAGETYPE = "PageType";


    public const string EVENT_PARAM_ITEM_AMOUNT = "ItemAmount";
    public const string EVENT_PARAM_SOURCE = "Source";
    public const string EVENT_PARAM_TEAM_ID = "TeamID";
    public const string EVENT_PARAM_STAGE_STATUS = "StageStatus";


    public const string EVENT_PARAM_GIFT_NAME = "GiftName;";
    public const string EVENT_PARAM_GIFT_ID = "GiftID;";
    public const string EVENT_PARAM_GIFT_QUANTITY = "GiftQuantity;";
    public const string EVENT_PARAM_LEVEL_NAME = "LevelName;";
    public const string EVENT_PARAM_LEVEL_SUCCESS = "Levelsuccess;";
    public const string EVENT_PARAM_LEVEL_CHARACTER = "LevelCharacter";



    public const string EVENT_PARAM_LEVEL = "Level";
    public const string EVENT_PARAM_ACHIEVEMENT_ID = "AchievementID";
    public const string EVENT_PARAM_ACHIEVEMENT_NAME = "AchievementName";
    public const string EVENT_PARAM_ACHIEVEMENT_TYPE = "AchievementType";


    public const string EVENT_PARAM_GROUP_ID = "GroupID";
    public const string EVENT_PARAM_GROUP_NAME = "GroupName";

    public const string EVENT_PARAM_BUTTON_ID = "ButtonID";
    public const string EVENT_PARAM_BUTTON_NAME = "ButtonName";
    public const string EVENT_PARAM_BUTTON_CLASS = "ButtonClass";
    public const string EVENT_PARAM_ITEM_NAME = "ItemName";




    public const string EVENT_PARAM_ACTIVITY_NAME = "ActivityName";
    public const string EVENT_PARAM_ACTIVITY_ID = "ActivityID";
    public const string EVENT_PARAM_ACTIVITY_CLASS = "ActivityClass";
    public const string EVENT_PARAM_CONTENT_TYPE = "ContentType";


    public const string EVENT_PARAM_PAGE_ID = "PageID";
    public const string EVENT_PARAM_TOOLLIST_TOKEN = "ToollistToken";
    public const string EVENT_PARAM_TOOLLIST_URL = "ToollistUrl";

    /// <summary>
    /// Event names only; no method in this class sends or reads them.
    /// </summary>
    public const string EVENT_NAME_LEVEL_END = "EventLevelEnd";
    public const string EVENT_NAME_LEVEL_START = "EventLevelStart";
    public const string EVENT_NAME_LEVEL_UP = "EventLevelUp";
    public const string EVENT_NAME_UNLOCK_ACHIEVEMENT = "EventUnlockAchievement";
    public const string EVENT_NAME_JOIN_GROUP = "EventJoinGroup";
    public const string EVENT_NAME_IN_APP_CLICK = "EventInAppClick";
    public const string EVENT_NAME_JOIN_FRIENDS = "EventJoinFriends";
    public const string EVENT_NAME_FANS_LIKE = "EventFansLike";
    public const string EVENT_NAME_FANS_GIFT = "EventFansGift";
    public const string EVENT_NAME_CREATE_GROUP = "EventCreateGroup";
    public const string EVENT_NAME_ACTIVITY_START = "EventActivityStart";
    public const string EVENT_NAME_ACTIVITY_COMPLETE = "EventActivityComplete";
    public const string EVENT_NAME_SELECT_CONTENT = "EventSelectContent";
    public const string EVENT_NAME_EXTEND_LEVEL_UP = "EventExtendLevelUp";
    public const string EVENT_NAME_REVENUE_PAY = "EventRevenuePay";
    public const string EVENT_NAME_ITEM_UNLOCK = "EventItemUnlock";
    public const string EVENT_NAME_IN_GAME = "EventInGame";
    public const string EVENT_NAME_TOOL_CLICK = "EventToolClick";
    public const string EVENT_NAME_BILLING = "EventBilling";
    public const string EVENT_NAME_BILLINGSERVERBACK = "EventBillingServerBack";
    public const string EVENT_NAME_BILLINGSENDINFO = "EventBillingSendParseInfo";
    public const string EVENT_NAME_ACCOUNT_TRANSFER = "EventAccountTransfer";

    public const string EVENT_NAME_ACCOUNT_BINDING = "EventAccountBinding";
    public const string EVENT_NAME_ACCOUNT_SWITCH = "EventAccountSwitch";

    public const string EVENT_NAME_STACKEVENT = "EventStackEvent";
    public const string EVENT_NAME_DAILY_CHECK = "EventDailyCheck"; // 每日签到

    public const string EVENT_NAME_FIRST_PAY = "EventFirstPay"; // 首充

    public const string EVENT_NAME_AFINFO = "EventAFInfo"; // AF启动信息

    // param names

    public const string EVENT_PARAM_VERSION = "Version";
    /// <summary>
    /// Case matters: "RoleID" here and "roleID" in PARAM_ROLE_ID are distinct keys in one JSON
    /// object.
    /// </summary>
    public const string EVENT_PARAM_UID = "UID";
    public const string EVENT_PARAM_SERVER_ID = "ServerID";
    public const string EVENT_PARAM_ROLE_ID = "RoleID";
    public const string EVENT_PARAM_ROLE_CREATE_TYPE = "Type";

    /// <summary>
    /// Several constants below share the same string ("Type", "Amount", "ItemID"), so setting two
    /// of them on one payload writes the same key and the later value replaces the earlier one.
    /// </summary>
    public const string EVENT_PARAM_MISSION_TYPE = "Type";
    public const string EVENT_PARAM_MISSION_STATUS = "Status";
    public const string EVENT_PARAM_MISSION_ID = "MID";

    public const string EVENT_PARAM_LEVEL_TYPE = "Type";
    public const string EVENT_PARAM_LEVEL_AMOUNT = "Amount";

    public const string EVENT_PARAM_CHANNEL_TYPE = "Type";
    public const string EVENT_PARAM_CHANNEL_AMOUNT = "Amount";

    public const string EVENT_PARAM_PURCHASE_COIN_TYPE = "Type";
    public const string EVENT_PARAM_PURCHASE_ITEM_ID = "ItemID";
    public const string EVENT_PARAM_PURCHASE_AMOUNT = "Amount";

    public const string EVENT_PARAM_USE_ITEM_ID = "ItemID";
    public const string EVENT_PARAM_USE_ITEM_AMOUNT = "Amount";

    public const string EVENT_PARAMS_REGISTRATION = "Registrationway";
    public const string EVENT_PARAMS_SKILL_ID = "SkillID";
    public const string EVENT_PARAMS_SKIILL_LEVEL = "SkillLevel";

    public const string EVENT_PARAMS_ACTIVITY_ID = "ActivityID";
    public const string EVENT_PARAM_POWER_AMOUNT = "Amount";
    public const string EVENT_PARAM_USER_LEVEL = "Level";

    public const string EVENT_PARAM_USER_CP = "CP";

    public const string EVENT_PARAMS_OLDUID = "OLDUID";
    public const string EVENT_PARAMS_OPENID = "OpenID";
    public const string EVENT_PARAMS_TARGETUID = "TargetUID";
    public const string EVENT_PARAMS_TRANSFEROPENID = "TransferOpenID";
    public const string EVENT_PARAMS_CREATETIME = "UtcTimeStamp";

    // FiveStar BI Action
    public const string EVENT_NAME_FIVESTAR_BANNER = "EventFiveStarTrackBanner";
    /// <summary>
    /// Like the other event names, these are plain strings with no sender in this class.
    /// </summary>
    public const string EVENT_NAME_FIVESTAR_BOARD = "EventFiveStarTrackBoard";
    public const string EVENT_NAME_FIVESTAR_MEMBER = "EventFiveStarTrackMember";

    public const string EVENT_PARAM_ITEM = "Item";
    public const string EVENT_PARAM_TYPE = "Type";

    //渠道参数
    public const string EVENT_PARAMS_PAYMENTINFO = "PaymentInfo";
    /// <summary>
    /// Payment keys; no method in this class reads them.
    /// </summary>
    public const string EVENT_PARAMS_PAYMENTNICEPLAYID = "9spaymentid";
    public const string EVENT_PARAM_CURRENCY = "Currency";
    public const string EVENT_PARAM_ORDERID = "OrderId";

    //WhaleState(NP)参数
    public const string EVENT_PARAM_OPENID = "OpenID";
    /// <summary>
    /// Keys for the NP group; no method in this class reads them.
    /// </summary>
    public const string EVENT_PARAM_NPAPPID = "NPAPPID";
    public const string EVENT_PARAM_COMPANYNAME = "NPCOMPANYNAME";
    public const string EVENT_PARAM_NPAPPKEY = "NPAPPKEY";
    public const string EVENT_PARAM_GAMEUID = "gameuid";
    public const string EVENT_PARAM_GAMENUMBER = "gamenumber";
    public const string EVENT_PARAM_GAMESERVERID = "gameserverid";
    public const string EVENT_PARAM_GAMEEVENT = "gameevent";
    //DailyCheck参数
    public const string EVENT_PARAM_DAILY_CHECK_AMOUNT = "Amount";

    // AF参数
    public const string EVENT_PARAM_MEDIASOURCE = "MediaSource";
    /// <summary>
    /// AF launch keys; no method in this class reads them.
    /// </summary>
    public const string EVENT_PARAM_SITEID = "SiteID";
    public const string EVENT_PARAM_PARTNER = "Partner";
    public const string EVENT_PARAMDATA = "Data";

    public const string EVENT_PARAM_EVENT_PARAMS_SKILL_ID = "SkillID";
    public const string EVENT_PARAM_SKIILL_LEVEL = "SkillLevel";
    public const string EVENT_PARAM_VALUE_TO_SUM = "valueToSum";

    /// <summary>
    /// Whitelist for Dot(string); only key presence is checked, so the bool values have no effect.
    /// Adding an event type here is what lets Dot forward it.
    /// </summary>
    private static Dictionary<string, bool> mDotEventDict = new Dictionary<string, bool>
    {
        {EVENT_CREATEROLE_SUCCESS, true},
        {EVENT_ENTER_GAME, true},
        {EVENT_USER_LOGOUT, true}
    };


    public static void Dot(string eventType)
    {
        // Unlisted event types return here with nothing sent; a null eventType throws
        // ArgumentNullException from Dictionary.ContainsKey.
        if (!mDotEventDict.ContainsKey(eventType))
        {
            return;
        }

        // The role fields are gathered first so event_type and dataType are added on top of them.
        LitJson.JsonData jsonData = GetRoleData();
        jsonData["event_type"] = eventType;

        // Each whitelisted type gets a fixed dataType string; these checks are independent ifs, so
        // a type matching none leaves dataType unset.
        if (eventType == EVENT_ENTER_GAME) jsonData["dataType"] = "3";
        if (eventType == EVENT_CREATEROLE_SUCCESS) jsonData["dataType"] = "2";
        if (eventType == EVENT_USER_ROLE_LEVELUP) jsonData["dataType"] = "103";
        if (eventType == EVENT_USER_LOGOUT) jsonData["dataType"] = "5";

        // The whole payload, role fields included, goes to the channel connector in one call.
        ChanConnector.GameEvent(jsonData);
    }


    /// <summary>
    /// Sends role creation without consulting mDotEventDict. The given id and name are written
    /// after GetRoleData, so they replace any GUID or name taken from the current main player.
    /// </summary>
    public static void DotCreatRole(string roleName, string roleId)
    {
        LitJson.JsonData jsonData = GetRoleData();
        jsonData["event_type"] = EVENT_CREATEROLE_SUCCESS;
        jsonData["dataType"] = "2";
        jsonData[PARAM_ROLE_ID] = roleId;
        jsonData[PARAM_ROLE_NAME] = roleName;
        // Reads back the create time GetRoleData stored, which is "0" when the pool had no
        // creation time.
        string createTime = (string)jsonData[PARAM_CREATE_TIME];
        // Fallback to the current server time. CurServerTime * 10000 turns milliseconds into
        // DateTime ticks (100 ns each), then the code shifts by -8 hours and counts seconds from
        // 1970-01-01. Example: a server time that reads as 1970-01-01 08:00:10 gives 10.
        if (string.IsNullOrEmpty(createTime) || createTime == "0") createTime = ((long)(new System.DateTime(ServerTimeHelper.CurServerTime * 10000L).AddHours(-8) - new System.DateTime(1970, 1, 1)).TotalSeconds).ToString();
        jsonData[PARAM_CREATE_TIME] = createTime;
        // Rewritten from the pool directly; unlike GetRoleData, this line has no null guard on
        // PlayerDataPool.
        jsonData[PARAM_LEVELUP_TIME] = GameManager.gameManager.PlayerDataPool.LevelUpTime.ToString();

        ChanConnector.GameEvent(jsonData);
    }

    /// <summary>
    /// Each source is checked separately, so a missing main player, account or player pool only
    /// leaves its keys unset; the rest of the payload is still filled.
    /// </summary>
    private static LitJson.JsonData GetRoleData()
    {
        LitJson.JsonData data = ChanConnector.GetJsonData();
        // The role id comes from the in-scene main player's GUID and is absent before a main
        // player exists.
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            data[PARAM_ROLE_ID] = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
        }

        LoginData.AccountData accountData = GameManager.gameManager.LoginInfo.AccData;
        // Server id and name are written only when login account data is present.
        if (accountData != null) 
        {
            data[PARAM_SERVER_ID] = accountData.m_nServerId.ToString();
            data[PARAM_SERVER_NAME] = accountData.m_strServerName;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // "0" is the value sent when the pool has no creation time.
        string creatTime = "0";
		if (playerData != null)
        {
            // The balance is the amount held in the YuanBao money type, sent as a string.
            data[PARAM_USER_BALANCE] = playerData.Money.GetMoneyByType(Money_Type.E_Money_YuanBao).ToString();
            // Written without ToString, unlike the neighbouring fields, so the JSON value takes
            // VipLvl's own type.
            data[PARAM_VIP_LEVEL] = playerData.VipLvl;

            if (!string.IsNullOrEmpty(playerData.CreateTime.ToString()))
            {
                // A nonzero CreateTime is read as DateTime ticks, shifted by -8 hours and turned
                // into whole Unix seconds. Example: ticks for 1970-01-01 08:01:00 give "60".
                if (playerData.CreateTime.ToString() != "0")
                    creatTime = ((long)(new System.DateTime(playerData.CreateTime).AddHours(-8) - new System.DateTime(1970, 1, 1)).TotalSeconds).ToString();
            }
            data[PARAM_CREATE_TIME] = creatTime;
            data[PARAM_LEVELUP_TIME] = playerData.LevelUpTime.ToString();
            // Combat value from the attribute data is sent as the power figure.
            data[PARAM_FIGHT_POWER] = playerData.AttrData.CombatValue.ToString();
            data[PARAM_PART_NAME] = playerData.GuildName;
            // Role name, level, cached level and sex all depend on the base attributes being
            // present.
            BaseAttr mainBaseAttr = playerData.MainPlayerBaseAttr;
            if (mainBaseAttr != null)
            {
                data[PARAM_ROLE_NAME] = mainBaseAttr.RoleName;
                // Level is stored as its own type in the payload, while the cached copy on the
                // next line is its string form.
                data[PARAM_ROLE_LEVEL] = mainBaseAttr.Level;
                // Every call that reaches this line refreshes the cached role level; when the pool
                // exists but base attributes are null, the cache keeps its previous value.
                ChanConnector.CacheRoleLevel = string.Format("{0}", mainBaseAttr.Level);

                if (playerData.m_AttrData != null)
                {
                    // Sex is added only when both the base attributes and m_AttrData exist.
                    data[PARAM_PART_SEX] = playerData.m_AttrData.m_Sex;
                }
            }
        }
		else
            ChanConnector.CacheRoleLevel = "0";

        // The returned object is the one from ChanConnector.GetJsonData with these fields set on
        // it.
        return data;
    }

    /// <summary>
    /// The body is empty, so calling this overload sends nothing and leaves the passed payload
    /// unchanged.
    /// </summary>
    public static void Dot(LitJson.JsonData jsonData)
    {
    }

}
