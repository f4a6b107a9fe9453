/*
 * Drives the leaderboard window: a list of rank categories, an optional sub list of ranks under
 * the selected category, a scrolling list of ranked entries, the local player's own row, and a
 * model of a chosen entry shown through a render texture. Selecting a category or sub rank stores
 * the rank id in RankManager.CacheRankeBaseId and calls GetRankList. The reply arrives through
 * Event_UpdateRankList in RefreshRank, which pulls out the trailing self entry in CheckMySelf and
 * sizes the wrap content. Player details arrive through Event_UpdateRankPlayerInfo, which picks a
 * model kind by rank id and updates combat power. Awake binds widgets, builds the category list,
 * then calls OnEnable and Start itself; CacheRankeBaseId carries the selection between openings,
 * with -1 meaning none.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Games.GlobeDefine;
using UnityEngine;
using Games.FakeObject;
using Games.LogicObj;
using Shark;

public class RankUILogic : ComponentBase
{
	public UIScrollView m_TypeScrollView;
    public UIGrid m_MainGrid;          //grid平铺主界面段位 
	public UIGrid m_SubGrid;           //grid平铺次级界面段位

    public GameObject m_RankTypeObj;  //预设体
    public GameObject m_RankTypeSubObj; //预设体

    public GameObject m_SoulInfo;
    public UILabel m_SoulNameLabel;
    public GameObject m_SoulNameParticalParent;
    public GameObject m_SoulNameParticalObj;

    public GameObject m_PetInfo;
    public UILabel m_PetLevel;
    public UILabel m_PetName;
    public GameObject m_PetNameParticalParent;
    public GameObject m_PetNameParticalObj;

    public UIScrollView m_RankScrollView;
    public UICustomWrapContent m_RankWarpContent;

    public UILabel m_OhterLabel;
    public UILabel m_OtherLabel2;
    public UILabel m_OtherLabel3;

    public UILabel m_MyRank;
    public UISprite m_MyRankIcon;
    public UILabel m_MyName;
    public UILabel m_MenPai;
    public UISprite m_MenPeiIcon;
    public UILabel m_Other;
    public UISprite m_MyTitle;
    public UILabel m_MyVipLvl;

    public GameObject m_DianFengLvl;

    public GameObject m_SearchNotice;

    //立绘
    public List<Vector3> rendererOffset = new List<Vector3>
    {
        Vector3.zero,
        new Vector3(105, 280, 0),
        new Vector3(70, 270, 0),
    };

    /// <summary>
    /// Shows the fake-object camera's target texture. Its position is renderTexPos plus one
    /// rendererOffset entry: index 0 for players, 1 for ranks 21 and 28, 2 for rank 22.
    /// </summary>
    public UITexture renderTex;
    /// <summary>
    /// Base local position of renderTex, captured in Start; every ShowFakeObj call starts from it,
    /// so offsets never add up across calls.
    /// </summary>
    private Vector3 renderTexPos = Vector3.zero;
    /// <summary>
    /// A single fake object reused for every model kind shown here; HideFakeObj is called on it on
    /// clear, disable and close.
    /// </summary>
    private Games.FakeObject.FakeObject fakeObj = new Games.FakeObject.FakeObject();
    private CombatShow combatPowerShow;
    public GameObject combatShowRoot;
    public GameObject combatShowPrefab;

    /// <summary>
    /// Holding nodes passed to NGUITools.HideChildren and GetChild when items are rebuilt:
    /// itemRoot01 with the main grid, itemRoot02 with the sub grid.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private UIWrapContentHelper m_RankWrapContentHelp;
    /// <summary>
    /// Entries currently listed. After CheckMySelf the trailing element has been removed, so the
    /// indices match the wrap-content row indices.
    /// </summary>
    private List<SMDRankUnit> m_RankList = new List<SMDRankUnit>();
    /// <summary>
    /// Sprite names for places 1 to 3, indexed by place minus one.
    /// </summary>
    private string[] m_NumIcons = { "paiming_01", "paiming_02", "paiming_03" };
    private string effectName = "WSPlayer/WSPublic/6_Public_paihangbang_01";
    private string[] m_professionIcons = new string[]
    {
        "role_01",
        "role_02",
        "role_03",
        "role_04"
    };
    /// <summary>
    /// The entry shown in the own-row area, chosen from m_RankList by CheckMySelf.
    /// </summary>
    private SMDRankUnit m_MySelfRank;
    /// <summary>
    /// Table row for the rank last delivered to RefreshRank; its ShowNum caps how many rows are
    /// shown.
    /// </summary>
    private Tab_RankBase m_RankBase;

	/// <summary>
	/// Category item currently expanded or selected in the main grid; it is compared by reference
	/// to detect a second click on the same item.
	/// </summary>
	private RankTypeItem m_SelectRankType;
    
    private const int MAIN_GRID_HEIGHT = 66;
    /// <summary>
    /// Row height of a sub-grid item, used in DelayCall to push later categories down and to scroll
    /// when the last category expands.
    /// </summary>
    private const int SUB_GRID_HEIGHT = 57;

    /// <summary>
    /// Widgets come from fixed positions in the attribute list, so the prefab's list order must
    /// match these indices. UpdateRankTypeList runs here, before Start, so the main grid already
    /// has its children when InitRankType walks them.
    /// </summary>
    public override void Awake()
    {
        m_SoulInfo = transform.Find("LeftRoot/OtherDetails/SoulInfo").gameObject;
        m_SoulNameParticalParent = transform.Find("LeftRoot/OtherDetails/SoulInfo/partical").gameObject;
		m_PetInfo = transform.Find("LeftRoot/OtherDetails/PetInfo").gameObject;
		m_PetNameParticalParent = transform.Find("LeftRoot/OtherDetails/PetInfo/partical").gameObject;

        m_DianFengLvl = transform.Find("RightRoot/MySelf/Other/Sprite (1)").gameObject;
        m_SearchNotice = transform.Find("RightRoot/Rank/SearchNotice").gameObject;
        combatShowRoot = transform.Find("CenterRoot/CombatRoot").gameObject;

        //////////////////////////

        AttributeList alist = GetAttrList();
        m_TypeScrollView = alist.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_MainGrid = alist.m_lstGameObj[1].GetComponent<UIGrid>();
        m_SubGrid = alist.m_lstGameObj[2].GetComponent<UIGrid>();
        m_RankTypeObj = alist.m_lstGameObj[3];
        m_RankTypeSubObj = alist.m_lstGameObj[4];
        
        //shengingObj
        m_SoulNameLabel = alist.m_lstGameObj[5].GetComponent<UILabel>();
        m_SoulNameParticalObj = alist.m_lstGameObj[6];
        
        //petInfoObj
        m_PetLevel = alist.m_lstGameObj[7].GetComponent<UILabel>();
        m_PetName = alist.m_lstGameObj[8].GetComponent<UILabel>();
        m_PetNameParticalObj = alist.m_lstGameObj[9];

        m_RankScrollView = alist.m_lstGameObj[10].GetComponent<UIScrollView>();
        m_RankWarpContent = alist.m_lstGameObj[11].GetComponent<UICustomWrapContent>();
        m_OhterLabel = alist.m_lstGameObj[12].GetComponent<UILabel>();
        m_OtherLabel2 = alist.m_lstGameObj[13].GetComponent<UILabel>();
        m_OtherLabel3 = alist.m_lstGameObj[14].GetComponent<UILabel>();
        m_MyRank = alist.m_lstGameObj[15].GetComponent<UILabel>();
        m_MyRankIcon = alist.m_lstGameObj[17].GetComponent<UISprite>();
        m_MyName = alist.m_lstGameObj[18].GetComponent<UILabel>();
        m_MenPai = alist.m_lstGameObj[19].GetComponent<UILabel>();
        m_MenPeiIcon = alist.m_lstGameObj[20].GetComponent<UISprite>();
        m_Other = alist.m_lstGameObj[21].GetComponent<UILabel>();
        m_MyTitle = alist.m_lstGameObj[22].GetComponent<UISprite>();
        m_MyVipLvl = alist.m_lstGameObj[23].GetComponent<UILabel>();

        renderTex = alist.m_lstGameObj[24].GetComponent<UITexture>();
        combatShowPrefab = alist.m_lstGameObj[25];
        // Sets up the shared window title for UI id 134, the same id that CloseUIBtnOnClick
        // closes, with the listed currencies.
        CheckAndAddComp<UICommonTitle>(alist.m_lstGameObj[26], true).Init(134, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        alist.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        // Instantiates the combat power display under combatShowRoot once; UpdateCombatPower
        // drives it after that.
        GameObject combatGo = NGUITools.AddChild(combatShowRoot, combatShowPrefab);
        combatPowerShow = CheckAndAddComp<CombatShow>(combatGo, true);

        UpdateRankTypeList();
        m_RankWrapContentHelp = UIWrapContentHelper.Create(m_RankWarpContent);
        m_RankWrapContentHelp.OnRenderEvent = OnRenderWrapContentRank;
        // Points renderTex at the fake-object camera's target texture, so models placed under
        // FakeObjTrans appear in the UI. It stays hidden until LoadModelFinish runs.
        renderTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        renderTex.gameObject.SetActive(false);

        // Called directly so the event handlers are registered and the first rank request is sent
        // as part of Awake.
        OnEnable();
        Start();
    }

    /// <summary>
    /// Requests the cached rank if one survives from an earlier opening. Otherwise it requests rank
    /// 0 and records 0 as cached, so later code sees a valid selection. renderTexPos is read here,
    /// then InitRankType highlights and expands the category that contains the cached rank.
    /// </summary>
    private void Start()
    {
        if (GameManager.gameManager.RankManager.CacheRankeBaseId != -1)
        {
            GameManager.gameManager.RankManager.GetRankList(GameManager.gameManager.RankManager.CacheRankeBaseId);
        }
        else
        {
            GameManager.gameManager.RankManager.GetRankList(0);
            GameManager.gameManager.RankManager.CacheRankeBaseId = 0;
        }

        renderTexPos = renderTex.transform.localPosition;
        InitRankType();
    }

    /// <summary>
    /// The six registrations here pair with the removals in OnDisable and must name the same events
    /// and handlers. Each call also instantiates fresh particle objects under the soul and pet name
    /// parents.
    /// </summary>
    public override void OnEnable()
    {
        //初始化界面状态
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetRankTypeSelectFalse, SetRankTypeSelectFalse);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetRankTypeSubSelectFalse, SetRankTypeSubSelectFalse);
		//初始化排行榜
		CEventManager.Instance.RegisterEvent<int, List<SMDRankUnit>>(EEventType.Event_UpdateRankList, RefreshRank);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeFalse, SetSearchNoticeFalse);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeTrue, SetSearchNoticeTrue);
        CEventManager.Instance.RegisterEvent<RankManager.RankPlayerInfo>(EEventType.Event_UpdateRankPlayerInfo, UpdateRankPlayerInof);
		Instantiate(m_SoulNameParticalObj, m_SoulNameParticalParent.transform);
		Instantiate(m_PetNameParticalObj, m_PetNameParticalParent.transform);

		fakeObj.ResetPosition();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetRankTypeSelectFalse, SetRankTypeSelectFalse);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetRankTypeSubSelectFalse, SetRankTypeSubSelectFalse);
        CEventManager.Instance.UnRegisterEvent<int, List<SMDRankUnit>>(EEventType.Event_UpdateRankList, RefreshRank);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSearchNoticeFalse, SetSearchNoticeFalse);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSearchNoticeTrue, SetSearchNoticeTrue);
        CEventManager.Instance.UnRegisterEvent<RankManager.RankPlayerInfo>(EEventType.Event_UpdateRankPlayerInfo, UpdateRankPlayerInof);
        //恢复設置
        RankItem.isAutoClick = false;
        // Resets RankItem's static state, together with isAutoClick above. UpdateRankPlayerInof
        // compares against these statics, and they outlive this window.
        RankItem.resetCacheID();
        //隐藏假对象
        if (fakeObj != null)
        {
            fakeObj.HideFakeObj();
        }
    }

    /// <summary>
    /// Chooses the model kind and render offset from the rank id: 22 shows a mount, 21 a star soul,
    /// 28 a war pet, and any other id the player's avatar. It returns whether the chosen Show
    /// method started a model. For example, rankId 28 adds rendererOffset[1] = (105, 280, 0) to
    /// renderTexPos and loads info.warPet.
    /// </summary>
    private bool ShowFakeObj(RankManager.RankPlayerInfo info)
    {
        Vector3 pos = renderTexPos;
        bool ret = false;
        switch(info.rankId)
        {
            case 22:
                pos += rendererOffset[2];
                ret = ShowHorseModel(info.guid, info.horse);
                break;
            case 21:
                pos += rendererOffset[1];
                ret = ShowStarSoulModel(info.starSoul);
                break;
            case 28:
                pos += rendererOffset[1];
                ret = ShowWarPetModel(info.warPet);
                break;
            default:
                pos += rendererOffset[0];
                ret = ShowPlayerModel(info);
                break;
        }
        renderTex.transform.localPosition = pos;
        return ret;
    }

    /// <summary>
    /// Drops details for any rank other than the cached one. The model is rebuilt only when the
    /// rank or player differs from RankItem's static pair; otherwise ret stays true and only combat
    /// power refreshes. A failed model start hides the render texture and passes -1, which hides
    /// the combat display.
    /// </summary>
    private void UpdateRankPlayerInof(RankManager.RankPlayerInfo info)
    {
        if (info.rankId != GameManager.gameManager.RankManager.CacheRankeBaseId)
        {
            return;
        }
        bool ret = true;
        if (RankItem.rankId != info.rankId || RankItem.playerId != info.guid)
        {
            RankItem.rankId = info.rankId;
            RankItem.playerId =  info.guid;
            ret = ShowFakeObj(info);
        }
        if (ret)
        {
            UpdateCombatPower(info.combatPower);
        }
        else
        {
            ClearFakeObjects();
            UpdateCombatPower(-1);
        }
    }

    /// <summary>
    /// 显示玩家假对象
    /// </summary>
    private bool ShowPlayerModel(RankManager.RankPlayerInfo info)
    {
        // Writes the entry's face data, colours, and weapon, hair and cloth model ids into the
        // shared GameManager OfflinePlayerData before the fake object is created with
        // EFakeObjType.OfflinePlayer.
        OfflinePlayerData offlinePlayerData = GameManager.gameManager.OfflinePlayerData;
        //外观
        offlinePlayerData.kneadFaceFinalData = info.kneadFaceFinalData;

        offlinePlayerData.avatarColorInfos = info.avatarColorInfos;

        offlinePlayerData.WeaponModelID = info.WeaponModelID;
        offlinePlayerData.HairModelID = info.HairModelID;
        offlinePlayerData.ClothModelID = info.ClothModelID;

        //创建/获取假对象
        int propId = info.occupation*100+10+info.Sex;
        // propId packs occupation and sex: occupation 2 with Sex 1 gives 2*100+10+1 = 211.
        return fakeObj.initFakeObject(propId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.OfflinePlayer, -1, info.wing, info.occupation, 0, 0, -1, -1, EFakeObjActivityAvatarType.Type_OtherPlayer, LoadModelFinish,null, -1, info.Sex);
    }

    /// <summary>
    /// Callback passed to initFakeObject for when a model has loaded. It reveals renderTex and,
    /// except for the DragonHorse and StarSoul ranks recorded in RankItem.rankId, attaches the
    /// leaderboard effect to an EffectPoint found beside the model. If there is no EffectPoint, no
    /// effect is created.
    /// </summary>
    private void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3=null)
    {
        if (renderTex != null)
        {
            renderTex.gameObject.SetActive(true);
        }

        if (RankItem.rankId != (long)ERankBaseType.ERankBaseType_DragonHorse && RankItem.rankId != (long)ERankBaseType.ERankBaseType_StarSoul)
        {
            Transform parent = resObj.transform.parent.Find("EffectPoint");
            if (parent != null)
            {
                EffectManager.Instance.CreateEffect(effectName, parent.gameObject, 0, effectName, -1, null, false);
            }
        }
    }

    /// <summary>
    /// 显示星魂假对象
    /// </summary>
    private bool ShowStarSoulModel(int id)
    {
        // A missing table row logs an error and returns false, which makes UpdateRankPlayerInof
        // clear the model and hide combat power.
        Tab_StarSoulUnitBase starSoulData = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(id);
        if (starSoulData == null)
        {
            LogModule.ErrorLog("拿不到靈仆數據,id:" + id.ToString());
            return false;
        }
        UIManager.SetLabel(m_SoulNameLabel, starSoulData.Name);
        m_SoulInfo.gameObject.SetActive(true);

        return fakeObj.initFakeObject(starSoulData.RankFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, LoadModelFinish);
    }

    /// <summary>
    /// 显示战宠假对象
    /// </summary>
    private bool ShowWarPetModel(int id)
    {
        // Uses the soul name label and soul panel for the war pet, so star souls and war pets
        // share one info area.
        Tab_WarPetBase warPetData = DataInstance<Tab_WarPetBase>.Instance.GetDataById(id);
        if (warPetData == null)
        {
            LogModule.ErrorLog("拿不到戰寵數據,id:" + id.ToString());
            return false;
        }

        UIManager.SetLabel(m_SoulNameLabel, warPetData.Name);
        m_SoulInfo.gameObject.SetActive(true);
        
        return fakeObj.initFakeObject(warPetData.RankFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, LoadModelFinish);
    }

    /// <summary>
    /// 显示坐骑假对象
    /// </summary>
    private bool ShowHorseModel(long guid, int id)
    {
        // Mounts use the separate pet panel and pet name label. A missing row returns false, as in
        // the other Show methods.
        Tab_PetMount mountData = DataInstance<Tab_PetMount>.Instance.GetDataById(id);
        if (mountData == null)
        {
            LogModule.ErrorLog("拿不到坐騎數據,id:" + id.ToString());
            return false;
        }
        UIManager.SetLabel(m_PetName, mountData.Name);

        SMDRankUnit rankUnit = m_RankList.Find((SMDRankUnit a) => { return a.Guid == guid; });

        m_PetInfo.SetActive(true);
        return fakeObj.initFakeObject(mountData.RankFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, LoadModelFinish);
    }

    /// <summary>
    /// Hides the render texture and the fake object. It leaves combat power alone; callers reset
    /// that separately.
    /// </summary>
    private void ClearFakeObjects()
    {
        renderTex.gameObject.SetActive(false);
        fakeObj.HideFakeObj();
    }

    /// <summary>
    /// Negative values hide the display; RefreshRank and failed loads pass -1 for this. The value
    /// is still handed to SetCombat before the display is hidden.
    /// </summary>
    private void UpdateCombatPower(long combatPower)
    {
        if (combatPowerShow == null)
        {
            return;
        }

        combatPowerShow.SetCombat(combatPower);
        combatPowerShow.gameObject.SetActive(combatPower >= 0);
    }

    /// <summary>
    /// Handler for Event_UpdateRankList. It sets header labels from the rank table and adopts vList
    /// as m_RankList. For a non-empty list it first pulls out the self entry in CheckMySelf, then
    /// shows the smaller of the remaining count and ShowNum: 51 entries with ShowNum 50 leave 50
    /// after removal, so 50 rows. An unknown nType returns after the scroll reset and keeps the old
    /// list.
    /// </summary>
    private void RefreshRank(int nType, List<SMDRankUnit> vList)
    {
        m_RankWrapContentHelp.ResetScroll();

        m_RankBase = DataInstance<Tab_RankBase>.Instance.GetDataById(nType);
        if (m_RankBase == null) { return; }
		// The guild integral rank uses its own pair of column headers; every other rank uses the
		// default pair.
		if (m_RankBase.ID == (int)ERankBaseType.ERankBaseType_RoleGuildIntegral)
		{
			m_OtherLabel2.text = StrDictionary.GetClientDictionaryString(1662371);
			m_OtherLabel3.text = StrDictionary.GetClientDictionaryString(1662372);
        }
		else
		{
			m_OtherLabel2.text = StrDictionary.GetClientDictionaryString(1662373);
			m_OtherLabel3.text = StrDictionary.GetClientDictionaryString(1662374);
        }
        m_OhterLabel.text = m_RankBase.Name;

        m_RankList = vList;

        // A null or empty list shows no rows and puts 0 in the own-row value label.
        if (vList == null || vList.Count == 0)
        {
            m_RankWrapContentHelp.Refresh(0);
            m_Other.text = "0";
        }
        else
        {
            CheckMySelf();
            if (m_RankList.Count < m_RankBase.ShowNum)
            {
                m_RankWrapContentHelp.Refresh(m_RankList.Count);
            }
            else
            {
                m_RankWrapContentHelp.Refresh(m_RankBase.ShowNum);
            }
        }

        // This runs after CheckMySelf, so a list that held only the self entry counts as empty
        // here and clears the model. Otherwise, combat power is hidden for categories whose table
        // ID is 3 or 4.
        if (m_RankList == null || m_RankList.Count == 0)
        {
            UpdateCombatPower(-1);
            ClearFakeObjects();
            combatShowRoot.SetActive(false);
        }
        else
        {
            if (m_SelectRankType != null)
            {
                bool ret = m_SelectRankType.ChartTypeData.ID == 3 || m_SelectRankType.ChartTypeData.ID == 4;
                combatShowRoot.SetActive(!ret);
            }
        }
    }

    /// <summary>
    /// Takes the list's last element as the own entry; for rank 19 it takes the guild's entry if it
    /// appears in the list. Then it finds the 1-based own place by scanning the rest for a guid:
    /// the chosen entry's guid for rank 19, the main player's GUID otherwise, with 0 meaning not
    /// listed. The value column and icons are filled per rank type from IntParam1..4, LongParam1
    /// and StrParam1. Callers must pass a non-empty m_RankList.
    /// </summary>
    private void CheckMySelf()
    {
        m_MySelfRank = null;
        int index = 0;
        int ranklId = GameManager.gameManager.RankManager.CacheRankeBaseId;
        if (ranklId == 19)   //帮派
        {
            // A GuildId of -1 takes the last element, as other ranks do.
            if (GameManager.gameManager.PlayerDataPool.GuildId == -1)
            {
                m_MySelfRank = m_RankList[m_RankList.Count - 1];
            }
            else
            {
                for (int i = 0; i < m_RankList.Count; i++)
                {
                    if (m_RankList[i].Guid == GameManager.gameManager.PlayerDataPool.GuildId)
                    {
                        m_MySelfRank = m_RankList[i];
                        break;
                    }
                }
                //未上榜
                if (m_MySelfRank == null)
                {
                    m_MySelfRank = m_RankList[m_RankList.Count - 1];
                }
            }
        }
        else
        {
            m_MySelfRank = m_RankList[m_RankList.Count - 1];
        }

        if (m_MySelfRank != null)
        {
            m_DianFengLvl.SetActive(false);
            // Removes the trailing element whichever entry was chosen above, so the wrap content
            // never sees that element.
            m_RankList.RemoveAt(m_RankList.Count - 1);

            long guid = -1;
            if (ranklId == 19)
            {
                guid = m_MySelfRank.Guid;
            }
            else
            {
                guid = Convert.ToInt64(Singleton<ObjManager>.Instance.MainPlayer.GUID);
            }

            // There is no break, so if the guid occurs more than once the later position wins: a
            // guid at indices 0 and 4 gives index 5.
            for (int i = 0; i < m_RankList.Count; i++)
            {
                if (m_RankList[i].Guid == guid)
                {
                    index = i + 1;
                }
            }

            if (index == 0)
            {
                m_MyRank.text = StrDictionary.GetClientDictionaryString(1662375);//未上榜
            }
            else
            {
                m_MyRank.text = index.ToString();
            }

            // Default x for the value label; some rank types below move it to fit their text.
            m_Other.transform.localPosition = new Vector3(-135, 0, 0);
            if (m_MySelfRank.IntParam1Specified)
            {

                if (ranklId == (int)ERankBaseType.ERankBaseType_RoleLevel)
                {
                    //等级
                    Tab_AdvancedBase advDal = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_MySelfRank.IntParam1);
                    m_Other.text = advDal.Name;
                }
                else if (ranklId == (int)ERankBaseType.ERankBaseType_RoleMilitarryScience)
                {
                    //军阶
                    int milutaryLv = 350;
                    // Values above 350 show only the excess and turn on m_DianFengLvl: IntParam1
                    // 400 shows 50, while 350 or less shows as is.
                    if (m_MySelfRank.IntParam1 > milutaryLv)
                    {
                        m_Other.text = (m_MySelfRank.IntParam1 - milutaryLv).ToString();
                        m_DianFengLvl.SetActive(true);
                    }
                    else
                    {
                        m_Other.text = m_MySelfRank.IntParam1.ToString();
                    }
                    m_Other.transform.localPosition = new Vector3(-91, 0, 0);
                }
                else if (ranklId == (int)ERankBaseType.ERankBaseType_RoleGuildIntegral)
                {
                    // Negative scores are shown as 0.
                    m_Other.text = (m_MySelfRank.IntParam1 < 0 ? 0 : m_MySelfRank.IntParam1).ToString();
                }
                else if (ranklId == (int)ERankBaseType.ERankBaseType_TowerLevel)
                {
                    // IntParam1 1008 shows a fixed string. Other values look up the tower table
                    // and fall back to another string when there is no row.
                    if (m_MySelfRank.IntParam1 == 1008)  //无限塔
                    {
                        m_Other.text = StrDictionary.GetClientDictionaryString(1662367);
                    }
                    else
                    {
                        Tab_CopySceneTower CopySceneTowerData = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(m_MySelfRank.IntParam1);
                        if (CopySceneTowerData != null)
                        {
                            m_Other.text = CopySceneTowerData.RankTowerName + CopySceneTowerData.Name;
                        }
                        else
                        {
                            m_Other.text = StrDictionary.GetClientDictionaryString(1662368); //未達到無限塔
                        }
                    }
                }
                else if (ranklId == (int)ERankBaseType.ERankBaseType_DragonHorse)   //坐騎
                {
                    // A missing Tab_PetBase row shows a fixed string; otherwise the name is
                    // formatted through RankManager.GetZuoJiName.
                    var petMountData = DataInstance<Tab_PetBase>.Instance.GetDataById(m_MySelfRank.IntParam1);
                    if (petMountData == null)
                    {
                        m_Other.text = StrDictionary.GetClientDictionaryString(1662369);
                    }
                    else
                    {
                        m_Other.text = RankManager.GetZuoJiName(petMountData);
                    }
                }
                else if(ranklId == (int)ERankBaseType.ERankBaseType_TitleArena)  //竞技场
                {
                    
                    // Arena and combat ranks read the 64-bit LongParam1, formatted by Utils
                    // helpers, instead of IntParam1.
                    m_Other.text = Utils.GetBigValueStringByRank(m_MySelfRank.LongParam1);
                    m_Other.transform.localPosition = new Vector3(-115, 0, 0);
                }
				else if (ranklId == (int)ERankBaseType.ERankBaseType_ZhanLi)  //战力
				{
					m_Other.text = Utils.GetCombatString(m_MySelfRank.LongParam1);
				}
				else if (ranklId == (int)ERankBaseType.ERankBaseType_MythArena || ranklId == (int)ERankBaseType.ERankBaseType_ZenosArena)  //神话
				{
                    var myth = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(m_MySelfRank.IntParam1);
					if (myth != null)
					{
						m_Other.text = myth.RankDesc;
					}
					else
					{
						m_Other.text = StrDictionary.GetClientDictionaryString(1662368);
                    }                   
                }
                else if (ranklId == (int)ERankBaseType.ERankBaseType_CrossGuildLevel)   //跨服帮派排行
                {
                    m_Other.text = (m_MySelfRank.IntParam1).ToString();
                    m_Other.transform.localPosition = new Vector3(-91, 0, 0);
                }
                else
                {
                    // Any other rank shows IntParam1 as a plain number, with x adjusted for the
                    // equipment score and star soul ranks.
                    m_Other.text = m_MySelfRank.IntParam1.ToString();
                    if (ranklId == (int)ERankBaseType.ERankBaseType_RoleEquipScience) //装备评分
                    {
                        m_Other.transform.localPosition = new Vector3(-105, 0, 0);
                    }

                    if (ranklId == (int)ERankBaseType.ERankBaseType_StarSoul) //靈仆
                    {
                        m_Other.transform.localPosition = new Vector3(-115, 0, 0);
                    }
                }

            }
            else
            {
                // Without IntParam1, only the guild integral rank writes the value label; other
                // ranks keep its earlier text.
                if (ranklId == (int)ERankBaseType.ERankBaseType_RoleGuildIntegral)
                {
                    m_Other.text = (m_MySelfRank.IntParam1 < 0 ? 0 : m_MySelfRank.IntParam1).ToString();
                }
            }


            if (ranklId == (int)ERankBaseType.ERankBaseType_RoleGuildIntegral) //帮派
            {
                if (m_MenPeiIcon.gameObject.activeSelf)
                {
                    m_MenPeiIcon.gameObject.SetActive(false);
                }
                // Shows IntParam2 and IntParam3 as a-b with negatives clamped to 0, so 3 and -1
                // give 3-0. The profession icon is hidden for this rank.
                int paiminglevel = m_MySelfRank.IntParam2 < 0 ? 0 : m_MySelfRank.IntParam2;
                int zhanli = m_MySelfRank.IntParam3 < 0 ? 0 : m_MySelfRank.IntParam3;
                m_MenPai.text = (paiminglevel).ToString() + "-" + (zhanli).ToString();
            }
            else if (ranklId == 23) //先天
            {
                if (!m_MenPeiIcon.gameObject.activeSelf)
                {
                    m_MenPeiIcon.gameObject.SetActive(true);
                }
                // Rank 23 takes the icon from the local player's ChangeJobId and the school name
                // from IntParam3. ChangeJobId 23 gives 23/10-1 = 1, so role_02. Values must lie in
                // 10..49 to index the four icons.
                m_MenPeiIcon.spriteName = m_professionIcons[GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 - 1];
                Tab_ChangeJobBase towerTableData22 = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_MySelfRank.IntParam3);
                if (towerTableData22 != null)
                {
                    m_MenPai.text = towerTableData22.MenPaiName;
                }
                m_Other.transform.localPosition = new Vector3(-95, 0, 0);
            }
            else
            {
                if (!m_MenPeiIcon.gameObject.activeSelf)
                {
                    m_MenPeiIcon.gameObject.SetActive(true);
                }
                // Other ranks derive both the icon and the school name from IntParam2, with the
                // same divide-by-ten mapping.
                m_MenPeiIcon.spriteName = m_professionIcons[m_MySelfRank.IntParam2 / 10 - 1];
                Tab_ChangeJobBase towerTableData = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_MySelfRank.IntParam2);
                if (towerTableData != null)
                {
                    m_MenPai.text = towerTableData.MenPaiName;
                }
            }

            // A name in StrParam1 takes priority. Otherwise only the guild integral rank gets a
            // fixed string, and other ranks keep the previous name.
            if (m_MySelfRank.StrParam1Specified)
            {
                m_MyName.text = m_MySelfRank.StrParam1;
            }
            else
            {
                if (ranklId == (int)ERankBaseType.ERankBaseType_RoleGuildIntegral)
                {
                    m_MyName.text = StrDictionary.GetClientDictionaryString(1662370);
                }
            }

        }

        // VIP level 5 shows as V5; zero or less clears the label.
        m_MyTitle.spriteName = UITool.GetJingJieSprite(m_MySelfRank.IntParam4);
        if (m_MySelfRank.VipLvl > 0)
        {
            m_MyVipLvl.text = "V" + m_MySelfRank.VipLvl;
        }
        else
        {
            m_MyVipLvl.text = string.Empty;
        }

        // Places 1 to 3 replace the number with a medal sprite: index 2 clears m_MyRank and shows
        // paiming_02. Other places hide the sprite and reset its name to the first icon.
        if (index > 0 && index < 4)
        {
            m_MyRank.text = string.Empty;
            m_MyRankIcon.gameObject.SetActive(true);
            m_MyRankIcon.spriteName = m_NumIcons[index - 1];
        }
        else
        {
            m_MyRankIcon.gameObject.SetActive(false);
            m_MyRankIcon.spriteName = m_NumIcons[0];
        }
    }

    /// <summary>
    /// Render callback from UIWrapContentHelper, bound in Awake; it fills the reused row object
    /// with the entry at nIndex. Row 0 also gets ClickRankBtn(true) each time it is rendered.
    /// </summary>
    private void OnRenderWrapContentRank(GameObject vObj, int nIndex)
    {
        if (m_RankList == null || m_RankList.Count == 0) { return; }
        RankItem item = CheckAndAddComp<RankItem>(vObj, true);
        item.InitItem(m_RankList[nIndex], nIndex);
        if (nIndex == 0)
        {
            item.ClickRankBtn(true);
        }
    }

	#region  技能
	/// <summary>
	/// Returns a new list holding the table's rows, so callers can change it without touching the
	/// table's own list.
	/// </summary>
	private List<Tab_RankType> GetRankTypeList()
	{
        List<Tab_RankType> vList = DataInstance<Tab_RankType>.Instance.ListData;

        List<Tab_RankType> tempList = new List<Tab_RankType>();
        for (int i=0; i< vList.Count;++i)
            tempList.Add(vList[i]);
        return tempList;
    }

    /// <summary>
    /// Finds the first category whose RankIDList contains the cached rank id, selects it, scrolls
    /// the category list and expands the category through CacheJumpRankData. Scroll targets:
    /// indices 0 to 5 stay at 0, 6 to 8 use 162, and higher indices use (index-8)*cellHeight, so
    /// index 10 with cellHeight 66 gives 132. With no match, index stays 0.
    /// </summary>
    private void InitRankType()
    {
        //规定段位层级
        Transform ParentTransform = null;//存储选中节点
        int index = 0; //选中第几个元素
        for (int i = 0; i < m_MainGrid.transform.childCount; i++)
        {
            ParentTransform = m_MainGrid.transform.GetChild(i);
            List<int> skillList = CheckAndAddComp<RankTypeItem>(ParentTransform.gameObject, true).ChartTypeData.RankIDList;
            if (skillList.Contains(GameManager.gameManager.RankManager.CacheRankeBaseId))
            {
                skillList.Find(x => x == GameManager.gameManager.RankManager.CacheRankeBaseId);
                index = i;
                break;
            }
        }

        CheckAndAddComp<RankTypeItem>(m_MainGrid.transform.GetChild(index).gameObject, true).SetSelectTrue();

        int y = 0;
        if (index >=0 && index <= 5)
        {
            y = 0;
        }
        else if (index >= 6 && index <=8)
        {
            y = 162;
        }
        else
        {
            y = ((index - 8) > 0 ? (index - 8) : 0) * (int)m_MainGrid.cellHeight;
        }

        SpringPanel.Begin(m_TypeScrollView.gameObject, new Vector3(0, y, 0), 20f);

        CacheJumpRankData(ParentTransform.gameObject, index);
    }

    /// <summary>
    /// Hides the existing main-grid children under itemRoot01, then fetches one item per table row
    /// and binds it with its position index and the click handler. The grid and scroll view are
    /// repositioned afterwards.
    /// </summary>
    private void UpdateRankTypeList()
    {
        //释放已存在的(要复用的话这个不释放)
        NGUITools.HideChildren(m_MainGrid, itemRoot01);

        //规定段位层级
        List<Tab_RankType> vArrayList = GetRankTypeList();
        if (vArrayList != null && vArrayList.Count != 0)
        {
            for (int i = 0; i < vArrayList.Count; ++i)
            {
                GameObject tempObj = NGUITools.GetChild(m_MainGrid.gameObject, itemRoot01, m_RankTypeObj);
                RankTypeItem item = CheckAndAddComp<RankTypeItem>(tempObj, true);
                item.IninItem(vArrayList[i], i);
                UIEventListener.Get(tempObj).onClick = RankTypeItemBtnOnClick;
            }
        }

        m_MainGrid.Reposition();
        m_TypeScrollView.ResetPosition();
    }

    /// <summary>
    /// Follows the same flow as RankTypeItemBtnOnClick for opening on a cached rank. For a newly
    /// selected category it keeps a non-zero cached rank id and requests that; it uses the
    /// category's first rank id only when the cache is 0. Unlike the click path, it does not hide
    /// the soul and pet panels or reset RankItem's cache.
    /// </summary>
    private void CacheJumpRankData(GameObject go, int nIndex)
    {
        SetRankTypeSelectFalse();
		NGUITools.HideChildren(m_SubGrid, itemRoot02);

		RankTypeItem currRT = CheckAndAddComp<RankTypeItem>(go, true);

		currRT.SetSelectTrue();
		for (int i = 0; i < m_MainGrid.transform.childCount; i++)
		{
			GameObject temp = m_MainGrid.transform.GetChild(i).gameObject;
			if (temp != go)
			{
				CheckAndAddComp<RankTypeItem>(temp, true).UpArrow();
			}
		}

		// A second call for the same item toggles its Selected flag instead of requesting data
		// again.
		if (m_SelectRankType != null && m_SelectRankType == currRT)
		{
			if (m_SelectRankType.Selected)
			{
				m_SelectRankType.Selected = false;
				m_SelectRankType.SetSelectTrue(true);
			}
			else
			{
				m_SelectRankType = currRT;
				m_SelectRankType.Selected = true;
				m_SelectRankType.SetSelectTrue();
				m_MainGrid.Reposition();
			}
		}
		else
		{
			m_SelectRankType = currRT;
			currRT.Selected = false;
			currRT.DownArrow();
			m_MainGrid.Reposition();

			if (currRT.ChartTypeData != null)
			{
				// RankIDList[0] decides whether a rank is requested and RankIDList[1] whether a
				// sub list is built; -1 means none for either.
				if (currRT.ChartTypeData.RankIDList[0] != -1) //有二级列表  特殊处理
				{
					if (GameManager.gameManager.RankManager.CacheRankeBaseId != 0)
					{
						//初始化数据
						Tab_RankBase testData = DataInstance<Tab_RankBase>.Instance.GetDataById(GameManager.gameManager.RankManager.CacheRankeBaseId);
						if (testData != null)
						{
							GameManager.gameManager.RankManager.GetRankList(testData.ID); //类型id
							GameManager.gameManager.RankManager.CacheRankeBaseId = testData.ID;
						}
					}
					else
					{
						//初始化数据
						Tab_RankBase testData = DataInstance<Tab_RankBase>.Instance.GetDataById(currRT.ChartTypeData.RankIDList[0]);
						if (testData != null)
						{
							GameManager.gameManager.RankManager.GetRankList(testData.ID); //类型id
							GameManager.gameManager.RankManager.CacheRankeBaseId = testData.ID;
						}
					}

				}
				if (currRT.ChartTypeData.RankIDList[1] != -1) //有三级列表
				{
					AddAndProcessCoroutine(DelayCall());
				}
			}
		}
	}

    /// <summary>
    /// Clicking the selected category again toggles its Selected flag; when it was collapsed and is
    /// the last category, the list springs to y=78. Clicking a new category hides the soul and pet
    /// panels, resets RankItem's cache and requests the category's first rank. It builds the sub
    /// list through DelayCall when the category has one.
    /// </summary>
    private void RankTypeItemBtnOnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

		SetRankTypeSelectFalse();
		NGUITools.HideChildren(m_SubGrid, itemRoot02);

		RankTypeItem currRT = CheckAndAddComp<RankTypeItem>(go, true);

		currRT.SetSelectTrue();
		for (int i = 0; i < m_MainGrid.transform.childCount; i++)
		{
			GameObject temp = m_MainGrid.transform.GetChild(i).gameObject;
			if (temp != go)
			{
				CheckAndAddComp<RankTypeItem>(temp, true).UpArrow();
			}
		}

		if (m_SelectRankType != null && m_SelectRankType == currRT)
		{
			if (m_SelectRankType.Selected)
			{
				m_SelectRankType.Selected = false;
				m_SelectRankType.SetSelectTrue(true);
			}
			else
			{
				m_SelectRankType.Selected = true;
				m_SelectRankType.SetSelectTrue();
				m_MainGrid.Reposition();
				if (m_SelectRankType.Index + 1 == m_MainGrid.transform.childCount)
				{	
					SpringPanel.Begin(m_TypeScrollView.gameObject, new Vector3(0, 78, 0), 20f);
				}
			}
		}
		else
		{
			m_SoulInfo.gameObject.SetActive(false);
			m_PetInfo.SetActive(false);
			m_SelectRankType = currRT;
			currRT.Selected = false;
			currRT.DownArrow();
			m_MainGrid.Reposition();

			if (currRT.ChartTypeData != null)
			{
				if (currRT.ChartTypeData.RankIDList[0] != -1) //有二级列表   普通处理
				{
					//初始化数据
					Tab_RankBase testData = DataInstance<Tab_RankBase>.Instance.GetDataById(currRT.ChartTypeData.RankIDList[0]);
					if (testData != null)
					{
						RankItem.resetCacheID();
						GameManager.gameManager.RankManager.GetRankList(testData.ID); //类型id
						GameManager.gameManager.RankManager.CacheRankeBaseId = testData.ID;
					}
				}
				if (currRT.ChartTypeData.RankIDList[1] != -1) //有三级列表
				{
					AddAndProcessCoroutine(DelayCall());
				}
			}
		}
    }

	private void ResetPosition()
	{
        m_MainGrid.RepositionNow = true;
	}

    /// <summary>
    /// Builds the sub-rank items for m_SelectRankType after a single yield. Each RankIDList entry
    /// that is not -1 and has a Tab_RankBase row adds one item; the item from list position 0
    /// starts selected.
    /// </summary>
    IEnumerator DelayCall()
    {
        yield return 5;
        if (m_SelectRankType != null && m_SelectRankType.ChartTypeData != null && m_SelectRankType.ChartTypeData.RankIDList != null)
        {
            List<int> SkillList = m_SelectRankType.ChartTypeData.RankIDList;
			int count = 0;

			for (int i = 0; i < SkillList.Count; i++)
			{
				if (SkillList[i] != -1)
				{
                    Tab_RankBase rankType = DataInstance<Tab_RankBase>.Instance.GetDataById(SkillList[i]);	
					if (rankType != null)
					{
						count++;
                        GameObject RankTypeObj = NGUITools.GetChild(m_SubGrid.gameObject, itemRoot02, m_RankTypeSubObj);

						RankTypeSubItem item = CheckAndAddComp<RankTypeSubItem>(RankTypeObj, true);
						item.InitItem(rankType);

						if (i == 0) { item.SetSelectTrue(); }

						UIEventListener.Get(RankTypeObj).onClick = RankTypeSubBtnOnClick;
					}
				}
			}

			m_SubGrid.Reposition();
			// Places the sub grid below the selected category using 66-unit steps: Index 2 puts it
			// 198 below the grid parent's position.
			m_SubGrid.transform.localPosition = m_SelectRankType.transform.parent.localPosition + new Vector3(0, (m_SelectRankType.Index + 1) * -66, 0);

			// Space opened for the sub list: 3 items give 3*57+10 = 181, and every later category
			// moves down by that much. For the last category nothing follows, so the list scrolls
			// to (3+1)*57+37 = 265 instead.
			float offset = count * SUB_GRID_HEIGHT + 10;
			//偏移此后的兄弟节点

			if (m_SelectRankType.Index + 1 == m_MainGrid.transform.childCount)
			{
				SpringPanel.Begin(m_TypeScrollView.gameObject, new Vector3(0, (count + 1) * SUB_GRID_HEIGHT + 37, 0), 20f);
			}
			else
			{
				for (int j = m_SelectRankType.Index + 1; j < m_MainGrid.transform.childCount; j++)
				{
					m_MainGrid.transform.GetChild(j).transform.localPosition -= new Vector3(0, offset, 0);
				}
            }
        }
    }

    /// <summary>
    /// Selects one sub rank, clears RankItem.lastSelectGuid and its cache, then requests that rank
    /// and caches its id; the reply again arrives in RefreshRank.
    /// </summary>
    private void RankTypeSubBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        SetRankTypeSubSelectFalse();
		RankTypeSubItem currRT = CheckAndAddComp<RankTypeSubItem>(go, true);
		currRT.SetSelectTrue();

        RankItem.lastSelectGuid = -1;

        if (currRT.ChartBaseData != null)
		{
            RankItem.resetCacheID();
            GameManager.gameManager.RankManager.GetRankList(currRT.ChartBaseData.ID); //类型id
            GameManager.gameManager.RankManager.CacheRankeBaseId = currRT.ChartBaseData.ID;
        }
    }

    /// <summary>
    /// Also registered for Event_SetRankTypeSelectFalse, so code outside this class can clear the
    /// main-grid highlight.
    /// </summary>
    private void SetRankTypeSelectFalse()
    {
		if (m_MainGrid.transform.childCount != 0)
		{
			for (int i = 0; i < m_MainGrid.transform.childCount; i++)
			{
				CheckAndAddComp<RankTypeItem>(m_MainGrid.transform.GetChild(i).gameObject, true).SetSelectFalse();
			}
		}
	}

    /// <summary>
    /// Registered for Event_SetRankTypeSubSelectFalse; it clears the highlight on every sub-grid
    /// item.
    /// </summary>
    private void SetRankTypeSubSelectFalse()
    {
        if (m_SubGrid.transform.childCount != 0)
        {
            for (int i = 0; i < m_SubGrid.transform.childCount; i++)
            {
                CheckAndAddComp<RankTypeSubItem>(m_SubGrid.transform.GetChild(i).gameObject, true).SetSelectFalse();
            }
        }
    }

    /// <summary>
    /// Calls SetActive only when the state changes. This handler and the true one below are driven
    /// by events registered in OnEnable.
    /// </summary>
    private void SetSearchNoticeFalse()
    {
        if (m_SearchNotice.activeSelf)
        {
            m_SearchNotice.SetActive(false);
        }
    }

    private void SetSearchNoticeTrue()
    {
        if (!m_SearchNotice.activeSelf)
        {
            m_SearchNotice.SetActive(true);
        }
    }
    #endregion

    /// <summary>
    /// Closes UI 134 and sets CacheRankeBaseId to -1, so the next Start requests rank 0 instead of
    /// restoring this selection.
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(134);
        GameManager.gameManager.RankManager.CacheRankeBaseId = -1;
        ClearFakeObjects();
    }
}
