/*
 * Drives the character-select screen. Awake wires up the inspector references, instantiates the
 * select scene and queues a loading texture. InitByCharList then fills four role slots from the
 * character list and selects the last-played character; with an empty list it opens character
 * creation instead. A slot selection runs OnSelectRoleBtnClick, then SelectRole, then
 * SetRoleBackground, which hides the other show models and picks a cached or newly built model for
 * the slot. Once that model has loaded, SetRoleBackground positions it, plays an animation and
 * sets up RotateSelectRoleCamera. Create-role buttons and the Event_BackCreateRoleUI event switch
 * to CreateRoleUILogic, and its back button returns here. A static ButtonLocked flag, set by
 * LockButton when entering the game and released after a timeout in Update, blocks most buttons
 * during the transition.
 */
using Shark;
using System;
using System.Collections.Generic;
using Chan;
using ShareUtilityDll;
using UnityEngine;
using UIWidgets;

/// <summary>
/// Overrides ComponentBase's Awake, OnEnable, OnDisable, Update and OnDestroy hooks; an instance
/// owns the select-screen panels and the show models built for it.
/// </summary>
public class SelectRoleUILogic : ComponentBase
{
    /// <summary>
    /// Creation screen component, shown in place of SelectRoleUI by the create handlers and hidden
    /// again by OnCreateRoleGoBackBtnClick.
    /// </summary>
    private CreateRoleUILogic CreateRoleUI;

    private GameObject SelectRoleUI;

    private GameObject SelectScenePrefab;

    /// <summary>
    /// Four slot widgets, indexed by SelectIndex and GetIndex; after InitByCharList slot i shows
    /// CharList[i] and the remaining slots show the create-role state.
    /// </summary>
    private GameObject[] RoleList;

    private GameObject DianFengLevelPrefab;

    private GameObject m_KneadFaceUIRoot;

    /// <summary>
    /// Camera controller added to this GameObject in InitAttr; it gets a back reference to this
    /// logic and is driven with bind points, pinch poses, FOV and drag by the methods below.
    /// </summary>
    [HideInInspector]
    public RotateSelectRoleCamera RotateLogic;

    /// <summary>
    /// Drag rotation rate for RotateModelMove, multiplied by the drag delta and the frame time.
    /// </summary>
    public float Speed = 25F;

    /// <summary>
    /// True while the creation flow is active; SetRoleBackground then frames the model with the
    /// Create camera offsets instead of the SelectFar ones, and UpdateAnima stops playing idle
    /// variations.
    /// </summary>
    public bool IsRotateCamera = true;

    /// <summary>
    /// Selected slot, or -1 for none; the create handlers set it only long enough to publish it to
    /// GameManager.SelectRoleNum and then reset it to -1.
    /// </summary>
    private int SelectIndex = -1;

    /// <summary>
    /// Sprite name prefix completed by GetMenPaiSprite.
    /// </summary>
    private string MenPaiSprite = "Roleicon_";

    /// <summary>
    /// Whether the last SetRoleBackground showed the blood-awaken model; it steers the animation,
    /// effect and camera branches of the next load and the far pose chosen by ResetGuaDian.
    /// </summary>
    public bool IsBloodAwaken;

    private Vector3 StarSoulPos;

    private Vector3 ShouHuPos;

    /// <summary>
    /// Show-model caches keyed by slot index: selectModel for existing characters, createModel for
    /// creation previews, bloodModel for the blood-awaken variant. SetRoleBackground passes one of
    /// them to ObjManager.InitCreateRoleModel, and OnDestroy destroys every entry.
    /// </summary>
    private Dictionary<int, GameObject> selectModel = new Dictionary<int, GameObject>();

    private Dictionary<int, GameObject> createModel = new Dictionary<int, GameObject>();

    private Dictionary<int, GameObject> bloodModel = new Dictionary<int, GameObject>();

    /// <summary>
    /// Parent of all show models; found by name or created in Awake, and SetRoleBackground
    /// deactivates all its children before showing one.
    /// </summary>
    public GameObject ShowModelRoot;

    /// <summary>
    /// Character list as sorted by InitByCharList; RoleCount is its length at that time.
    /// </summary>
    private List<CharListUnit> CharList;

    private int RoleCount;

    /// <summary>
    /// Table row of the model shown last, kept for UpdateAnima and ResetGuaDian.
    /// </summary>
    private Tab_CreatePlayer vCreatePlayer;

    public GameObject Model
    {
        get
        {
            return vModel;
        }
    }

    /// <summary>
    /// Model on show; cleared at the start of each SetRoleBackground and filled from the cache or
    /// when the load callback runs.
    /// </summary>
    private GameObject vModel;

    private GameObject _fakeLoading;

    private UITexture _fakeBg;

    private CombatShow m_Combat;

    /// <summary>
    /// Set when a creation preview starts its camera blur animation and cleared by ResetGuaDian.
    /// </summary>
    public bool bPlayingAnim;

    /// <summary>
    /// Animation component of the shown model; RotateTrans caches its Model child for drag rotation
    /// and is cleared whenever the model changes.
    /// </summary>
    private ObjAnimModel ObjAnima;

    private Transform RotateTrans;

    private bool IsLogin;

    /// <summary>
    /// Seconds after LockBtn's timestamp at which UpdateLock releases ButtonLocked.
    /// </summary>
    private float LockedDuration = 10f;

    /// <summary>
    /// Static, so a lock set through LockButton applies to whichever instance checks it; most
    /// handlers return early while it is true.
    /// </summary>
    public static bool ButtonLocked;

    private float LockedTime;

    /// <summary>
    /// Seconds between random idle animations in UpdateAnima; StartXiuXianTime holds the next due
    /// time, with -1 meaning not yet scheduled.
    /// </summary>
    private float XiuXianTime = 20f;

    private float StartXiuXianTime = -1f;

    private GameObject m_SelectScene;

    private KneadFaceUILogic m_KneadFaceUILogic;

    /// <summary>
    /// Path of the texture chosen in Awake for the loading background; public static, so it can be
    /// read without an instance.
    /// </summary>
    public static string FakeLoadingPath;

    /// <summary>
    /// Setup runs in a fixed order: InitAttr must come first because every later step uses the
    /// references it fills.
    /// </summary>
    public override void Awake()
    {
        LogModule.DebugLog("### SelectRoleUILogic");
        // Switches global shader keywords to the select-screen variant; OnCreateRoleGoBackBtnClick
        // sets the same pair when returning from creation.
        Shader.EnableKeyword("OnSelectRoleUI");
        Shader.DisableKeyword("OnCreateRoleUI");
        InitAttr();
        m_KneadFaceUIRoot.SetActive(false);
        IsRotateCamera = false;
        RotateLogic.IsRotateCamera = false;

        // Reuses a ShowRoot already in the scene, otherwise creates one at the origin with
        // identity rotation and unit scale.
        ShowModelRoot = GameObject.Find("ShowRoot");

        if (ShowModelRoot == null)
        {
            ShowModelRoot = new GameObject("ShowRoot");
            ShowModelRoot.transform.localPosition = Vector3.zero;
            ShowModelRoot.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            ShowModelRoot.transform.localScale = Vector3.one;
        }

        m_SelectScene = UnityEngine.GameObject.Instantiate(SelectScenePrefab);
        m_SelectScene.SetActive(true);
        m_SelectScene.name = "SelectScene";
        GameObject obj = transform.Find("MessageTips").gameObject;
        if (obj)
        {
            CheckAndAddComp<MessageTips>(obj);
        }

        // OnEnable and Start are called directly, so event registration, quality, shader state and
        // the cleared lock are all in place by the end of Awake.
        OnEnable();
        Start();

        // Picks one of three loading textures: a key of 3 or less gives loading20, 7 or more gives
        // loading22, and anything between, such as 5, gives loading26.
        int iLoadingKey = Shark.RandomHelper.Instance.Range(1, 9);
        if (iLoadingKey <= 3)
        {
            FakeLoadingPath = "Texture/LoadingMap/loading20";
        }
        else if (iLoadingKey >= 7)
        {
            FakeLoadingPath = "Texture/LoadingMap/loading22";
        }
        else
        {
            FakeLoadingPath = "Texture/LoadingMap/loading26";
        }

        // Loads the chosen texture into the loading background that OnEnterGameBtnClick later
        // shows.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(FakeLoadingPath, _fakeBg));
        LoadingWindow.IsFirst = true;
        CreateUpdateTimer(UpdateTimerType.FRAME);
        QKDot.Instance.RecordDot("SelectRoleUI");
    }

    /// <summary>
    /// Fills fields from the inspector attribute list by Attribute enum index and binds the three
    /// fixed buttons; these click handlers stay for the life of the object.
    /// </summary>
    private void InitAttr()
    {
        RoleList = new GameObject[4];
        AttributeList attrList = GetAttrList();
        CreateRoleUI = CheckAndAddComp<CreateRoleUILogic>(attrList.m_lstGameObj[(int)Attribute.CREATEROLE_UI], false);
        SelectRoleUI = attrList.m_lstGameObj[(int)Attribute.SELECTROLE_UI];
        SelectScenePrefab = attrList.m_lstGameObj[(int)Attribute.SELECT_SCENE];
        RoleList[0] = attrList.m_lstGameObj[(int)Attribute.ROLE_1];
        RoleList[1] = attrList.m_lstGameObj[(int)Attribute.ROLE_2];
        RoleList[2] = attrList.m_lstGameObj[(int)Attribute.ROLE_3];
        RoleList[3] = attrList.m_lstGameObj[(int)Attribute.ROLE_4];
        DianFengLevelPrefab = attrList.m_lstGameObj[(int)Attribute.LEVEL_PREFAB];
        m_KneadFaceUIRoot = attrList.m_lstGameObj[(int)Attribute.KNEADFACE_UI].gameObject;
        m_KneadFaceUILogic = CheckAndAddComp<KneadFaceUILogic>(m_KneadFaceUIRoot, false);
        //相机
        RotateLogic = CheckAndAddComp<RotateSelectRoleCamera>(gameObject);
        // The camera needs this back reference before any SetRoleBackground call drives it.
        RotateLogic.SelectLogic = this;

        //按钮事件
        attrList.m_lstUIButton[(int)Attribute.GOBACK_BTN].onClick.Add(new EventDelegate(OnGoBackBtnClick));
        attrList.m_lstUIButton[(int)Attribute.ENTERGAME_BTN].onClick.Add(new EventDelegate(OnEnterGameBtnClick));
        attrList.m_lstUIButton[(int)Attribute.CREADEROLE_BTN].onClick.Add(new EventDelegate(OnCreateRoleGoBackBtnClick));

        _fakeLoading = attrList.m_lstGameObj[(int)Attribute.LOADING];
        m_Combat = CheckAndAddComp<CombatShow>(attrList.m_lstGameObj[(int)Attribute.COMBAT]);
        _fakeBg = attrList.m_lstTexture[(int)Attribute.FAKE_BG];
    }

    /// <summary>
    /// Clears a lock that may remain from an earlier select screen, because ButtonLocked is static.
    /// </summary>
    private void Start()
    {
        ButtonLocked = false;
    }

    /// <summary>
    /// Sets quality to MIDDLE for this screen and registers the three event handlers; OnDisable
    /// undoes both, restoring the player's saved quality.
    /// </summary>
    public override void OnEnable()
    {
        GameManager.gameManager.GameSettingManager.UpdateQuality((int)GameQualityType.MIDDLE);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LockSelectButton, this.LockBtn);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BackCreateRoleUI, this.OnCreateRoleBtnClickOfIndex);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetGuaDianForRotateCamera, ResetGuaDian);
        // Fixed global lighting colours and factor for the select scene, followed by weather and
        // fake-object shader keywords.
        Shader.SetGlobalColor("_AmbientPBRDay", FittingTool.ConvetIntToColor(11448242));
        Shader.SetGlobalColor("_LightColDay", FittingTool.ConvetIntToColor(7831428));
        Shader.SetGlobalColor("_LightCol2Day", FittingTool.ConvetIntToColor(7965908));
        Shader.SetGlobalFloat("_Factor", 0.0f);

        Shader.EnableKeyword("WEATHER_ON");
        Shader.DisableKeyword("WEATHER_OFF");
        Shader.EnableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");
    }

    public override void OnDisable()
    {
        GameManager.gameManager.GameSettingManager.UpdateQuality(PlayerPreferenceData.GameFrameQuality);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LockSelectButton, this.LockBtn);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BackCreateRoleUI, this.OnCreateRoleBtnClickOfIndex);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetGuaDianForRotateCamera, ResetGuaDian);
        // Also clears the static lock and the knead-face flag so neither carries over into the
        // next screen.
        ButtonLocked = false;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_IsKneadFace = false;

        Shader.DisableKeyword("NPCDIALOG_ON");
        Shader.DisableKeyword("FAKEOBJ_ON");
    }

    /// <summary>
    /// Each frame runs the idle-animation timer, then the lock timeout, then camera repair against
    /// the current model, which may be null between loads.
    /// </summary>
    public override void Update()
    {
        UpdateAnima();
        UpdateLock();
        RotateLogic.TryRepairCameraState(vModel);
    }

    /// <summary>
    /// Calls OnDisable first so handlers are unregistered and quality restored, then destroys the
    /// select scene and every cached model.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        UnityEngine.Object.Destroy(m_SelectScene);

        // Character and preview models are detached from ObjFactory and have their CombineSmrMgr
        // children destroyed before the GameObject itself.
        foreach (KeyValuePair<int, GameObject> pair in selectModel)
        {
            Obj_SelectRole objComponent = ObjFactory.Inst.GetComponent<Obj_SelectRole>(pair.Value);
            if (objComponent != null)
            {
                ObjFactory.Inst.RemoveComponent(objComponent);
            }
            ComponentFactory.Inst.DestroyChildren<CombineSmrMgr>(pair.Value);
            UnityEngine.Object.Destroy(pair.Value);
        }
        foreach (KeyValuePair<int, GameObject> pair in createModel)
        {
            Obj_SelectRole objComponent = ObjFactory.Inst.GetComponent<Obj_SelectRole>(pair.Value);
            if (objComponent != null)
            {
                ObjFactory.Inst.RemoveComponent(objComponent);
            }
            ComponentFactory.Inst.DestroyChildren<CombineSmrMgr>(pair.Value);
            UnityEngine.Object.Destroy(pair.Value);
        }
        // Blood-awaken models only get the ObjFactory removal and Destroy.
        foreach (KeyValuePair<int, GameObject> pair in bloodModel)
        {
            Obj_SelectRole objComponent = ObjFactory.Inst.GetComponent<Obj_SelectRole>(pair.Value);
            if (objComponent != null)
            {
                ObjFactory.Inst.RemoveComponent(objComponent);
            }
            UnityEngine.Object.Destroy(pair.Value);
        }

        selectModel.Clear();
        createModel.Clear();
        bloodModel.Clear();
    }

    /// <summary>
    /// Entry point once the character list is known: sorts it, fills the four slots and selects
    /// one.
    /// </summary>
    public void InitByCharList(List<CharListUnit> nCharList)
    {
        // Orders ascending by CharGuid, so slot order follows the guid rather than the order the
        // list arrived in.
        nCharList.Sort((CharListUnit left, CharListUnit right) =>
        {
            return left.CharGuid >= right.CharGuid ? 1 : -1;
        });

        if (nCharList.Count > RoleList.Length)
        {
            LogModule.ErrorLog("Char List Count is more than Role List Length !");
        }
        CharList = nCharList;
        RoleCount = nCharList.Count;

        // With no characters, creation opens directly in slot 0 and the method returns; RoleCount
        // stays 0, which sends the creation back button to login.
        if (RoleCount == 0)
        {
            SetCreatePanel(RoleList[0]);
            return;
        }

        //角色捏脸
        GameManager.gameManager.PlayerDataPool.KneadFaceData.KneadFaceMeshList = nCharList;

        // Default selection is slot 0; when preferences hold a previous guid, name and level, the
        // first character whose name equals the saved RoleName is chosen instead.
        int index = 0;
        if (PlayerPreferenceData.CurGuid != -1 && !String.IsNullOrEmpty(PlayerPreferenceData.RoleName) && PlayerPreferenceData.LastLevel != -1)
        {
            for (int i = 0; i < CharList.Count; ++i)
            {
                if (CharList[i].CharName.Equals(PlayerPreferenceData.RoleName))
                {
                    index = (int)i;
                    break;
                }
            }
        }

        for (int i = 0; i < RoleCount; ++i)
        {
            SetRole(RoleList[i], CharList[(int)i]);
        }

        // Slots beyond RoleCount get the empty create-role look and the create handler.
        for (int i = RoleCount; i < RoleList.Length; ++i)
        {
            SetRoleEmpty(RoleList[i]);
        }

        // Selects through the normal click path, which builds the model and effects for the chosen
        // slot.
        SetButtonClick(RoleList[index]);
    }

    /// <summary>
    /// Click handler for filled slots. A click may come from the slot's Button child, so its parent
    /// slot is used. Clicking the slot already selected does nothing. Otherwise old effects in the
    /// SelectRoleEffect group, which SelectRole recreates, are removed, every slot is reset and the
    /// new one is selected.
    /// </summary>
    public void OnSelectRoleBtnClick(GameObject go)
    {
        if (go.name == "Button")
        {
            go = go.transform.parent.gameObject;
        }

        if (ButtonLocked) return;

        if (SelectIndex >= 0 && SelectIndex < RoleList.Length && RoleList[SelectIndex] == go)
        {
            return;
        }
        EffectManager.Instance.RemoveByGroupName("SelectRoleEffect");

        ClearSelect();
        SelectRole(go);
    }

    /// <summary>
    /// Opens creation for slot go. SelectIndex is published to GameManager.SelectRoleNum and then
    /// reset to -1, so the next slot click is never mistaken for a repeat. Also sends a creation
    /// analytics event, plus the game-server login event when not yet logged in.
    /// </summary>
    public void SetCreatePanel(GameObject go)
    {
        if (ButtonLocked) return;

        IsRotateCamera = true;
        RotateLogic.IsRotateCamera = true;
        SelectIndex = GetIndex(go);
        GameManager.gameManager.SelectRoleNum = SelectIndex;

        CreateRoleUI.gameObject.SetActive(true);
        if (!CreateRoleUI.IsInit)
        {
            CreateRoleUI.ProcessInit(null);
        }
        SelectRoleUI.SetActive(false);
        m_KneadFaceUIRoot.SetActive(false);

        RotateLogic.SetCaneraFOV(30, 0.01f, 1000);
        SelectIndex = -1;

        if (!ChanConnector.bGameServerLoggedin)
        {
            ChanConnector.GameServerLoggedin("RoleCreatePageEvent");    
        }
        ChanConnector.SendAnalyticsInfoLog("custom_Create_Character");
    }

    /// <summary>
    /// Handler bound by SetRoleEmpty to an empty slot's Button, so go's parent is the slot. Turns
    /// on knead-face mode and clears the equipped hair and cloth ids that SetRoleBackground may
    /// have set from the last character shown. An already initialised CreateRoleUI only resets its
    /// player preview.
    /// </summary>
    public void OnCreateRoleBtnClick(GameObject go)
    {
        GameObject RoleUI = go.transform.parent.gameObject;
        if (RoleUI == null) return;
        if (ButtonLocked) return;

        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_IsKneadFace = true;
        IsRotateCamera = true;
        RotateLogic.IsRotateCamera = true;
        GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = -1;
        GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = -1;
        SelectIndex = GetIndex(RoleUI);
        GameManager.gameManager.SelectRoleNum = SelectIndex;

        if (CreateRoleUI.IsInit)
        {
            CreateRoleUI.SetCreatePlayer();
        }
        else
        {
            CreateRoleUI.gameObject.SetActive(true);
            CreateRoleUI.ProcessInit(null);
        }
        SelectRoleUI.SetActive(false);
        m_KneadFaceUIRoot.SetActive(false);

        RotateLogic.SetCaneraFOV(30, 0.01f, 1000);
        SelectIndex = -1;
        if (!ChanConnector.bGameServerLoggedin)
        {
            ChanConnector.GameServerLoggedin("RoleCreatePageEvent");
        }
    }

    /// <summary>
    /// Handler for Event_BackCreateRoleUI, which carries a slot index. Unlike the click paths, it
    /// also re-shows CreateRoleUI's root and hides the knead-face root through its component.
    /// </summary>
    public void OnCreateRoleBtnClickOfIndex(int i)
    {
        if (ButtonLocked) return;

        IsRotateCamera = true;
        RotateLogic.IsRotateCamera = true;
        SelectIndex = i;
        GameManager.gameManager.SelectRoleNum = SelectIndex;

        if (CreateRoleUI.IsInit)
        {
            CreateRoleUI.SetRootObjActive(true);
            CreateRoleUI.SetCreatePlayer();
        }
        else
        {
            CreateRoleUI.gameObject.SetActive(true);
            CreateRoleUI.ProcessInit(null);
        }
        SelectRoleUI.SetActive(false);
        m_KneadFaceUIRoot.SetActive(false);
        m_KneadFaceUILogic = CheckAndAddComp<KneadFaceUILogic>(m_KneadFaceUIRoot);
        m_KneadFaceUILogic.SetRootObjActive(false);

        RotateLogic.SetCaneraFOV(30, 0.01f, 1000);
        SelectIndex = -1;
    }

    /// <summary>
    /// Enters the game with CharList[SelectIndex]. A banned character gets a tip with the remaining
    /// ban in whole minutes, at least 1: a gap of 150000 gives 2, and 30000 gives 0, raised to 1.
    /// Otherwise buttons are locked, the loading screen is shown and the role is sent to the server
    /// once LoadingWindow opens.
    /// </summary>
    public void OnEnterGameBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (SelectIndex >= CharList.Count)
        {
            LogModule.ErrorLog("Select Role Index is more than CharList Count !");
        }

        if (CharList[SelectIndex].BanTime >= ServerTimeHelper.CurServerTime)
        {
            var remainMinutes = Mathf.Max((int)((CharList[SelectIndex].BanTime - ServerTimeHelper.CurServerTime) / 60000), 1);
            MessageTipManager.ShowTips(11314, remainMinutes);
            return;
        }

        if (ButtonLocked) return;

        // Locks buttons until UpdateLock's timeout or OnDisable, so repeated clicks during loading
        // cannot start a second selection.
        LockButton();
        _fakeLoading.SetActive(true);
        // The callback reads SelectIndex at the time it runs; besides sending the selection, it
        // stores level, CharMenPai and sex in player data and the level in preferences.
        UIManager.ShowUI(UIInfo.LoadingWindow, delegate (bool a, object[] b)
        {
            PlayerPreferenceData.LastLevel = CharList[SelectIndex].CharLvl;
            NetworkSystem.Instance.SelectRole(CharList[SelectIndex].CharName, CharList[SelectIndex].CharGuid, CharList[SelectIndex].CharLvl);
            GameManager.Instance.PlayerDataPool.AttrData.MenPai = CharList[SelectIndex].CharMenPai;
            GameManager.Instance.PlayerDataPool.AttrData.Level = CharList[SelectIndex].CharLvl;
            GameManager.Instance.PlayerDataPool.AttrData.Sex = CharList[SelectIndex].CharSex;
        });
    }

    /// <summary>
    /// Resets the network layer, returns to the login UI and clears the equipped hair and cloth
    /// ids.
    /// </summary>
    public void OnGoBackBtnClick()
    {
        if (ButtonLocked) return;
        NetworkSystem.Instance.Reset(true);
        UIManager.ShowUI(UIInfo.LoginUI);
        GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = -1;
        GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = -1;
    }

    /// <summary>
    /// Back button of the creation screen. Stops the preview animation's sound and
    /// CreateRoleUILogic's sound, then goes to login when there are no characters. Otherwise it
    /// restores the select camera, shader keywords and panels and selects slot 0.
    /// </summary>
    public void OnCreateRoleGoBackBtnClick()
    {
        if (ButtonLocked) return;

        if (ObjAnima != null && ObjAnima.AnimLogic != null && ObjAnima.AnimLogic.m_curAnimData != null && ObjAnima.AnimLogic.m_curAnimData.SoundID > 0)
        {
            ObjAnima.StopPreSound(ObjAnima.AnimLogic.m_curAnimData.SoundID);
        }
        CreateRoleUILogic.StopPreSound();
        if (RoleCount == 0)
        {
            OnGoBackBtnClick();
            return;
        }
        IsRotateCamera = false;
        RotateLogic.SetCaneraFOV(30, 0.01f, 1000);
        RotateLogic.IsRotateCamera = false;
        IsBloodAwaken = false;
        Shader.EnableKeyword("OnSelectRoleUI");
        Shader.DisableKeyword("OnCreateRoleUI");
        CreateRoleUI.gameObject.SetActive(false);
        m_KneadFaceUIRoot.SetActive(false);
        SelectRoleUI.SetActive(true);
        SetButtonClick(RoleList[0]);
    }

    /// <summary>
    /// Marks go as selected: swaps SelectBg and UnSelectBg, disables its Button so it cannot be
    /// clicked again, and switches the knead-face mesh. A filled slot then loads its model; when
    /// loading finishes, the callback adds two SelectRoleEffect effects and tints the glow sprite
    /// according to the job type of the matching table row.
    /// </summary>
    private void SelectRole(GameObject go)
    {
        SelectIndex = GetIndex(go);
        Transform tran = go.transform.Find("SelectBg");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }
        tran = go.transform.Find("UnSelectBg");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        GameManager.gameManager.SelectRoleNum = SelectIndex;
        SetButton(go.transform, false);
        GameManager.gameManager.PlayerDataPool.KneadFaceData.ChangeRoleFaceMesh(SelectIndex);
        if (SelectIndex < CharList.Count)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

            SetRoleBackground(SelectIndex, GetCreatePlayerIndex(CharList[SelectIndex].CharMenPai, CharList[SelectIndex].CharSex), CharList[(int)SelectIndex], true, false, delegate ()
            {
                // Looks the row up again by MenPai and sex; a job type not listed here gets no
                // effect and no tint.
                switch ((JobType)Shark.DataInstance<Shark.Tab_CreatePlayer>.Instance.GetDataById(GetCreatePlayerIndex(CharList[SelectIndex].CharMenPai, CharList[SelectIndex].CharSex)).MenPai)
                {
                    case JobType.KUNGFU:
                        tran = go.transform.Find("SelectBg/Glisten/effect_6");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_01_KZ", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_01_KZ_kuang", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite");
                        if (tran != null)
                        {
                            tran.GetComponent<UISprite>().color = new Color(1f, 0.369f, 0f);
                        }
                        break;
                    case JobType.ASURA:
                        tran = go.transform.Find("SelectBg/Glisten/effect_6");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_02_HL", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_02_HL_kuang", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite");
                        if (tran != null)
                        {
                            tran.GetComponent<UISprite>().color = new Color(0.396f, 0f, 1f);
                        }
                        break;
                    case JobType.PRIMA:
                        tran = go.transform.Find("SelectBg/Glisten/effect_6");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_03_CK", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_03_CK_kuang", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite");
                        if (tran != null)
                        {
                            tran.GetComponent<UISprite>().color = new Color(0.02f, 0f, 1f);
                        }
                        break;
                    case JobType.GUILLE:
                        tran = go.transform.Find("SelectBg/Glisten/effect_6");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_04_JK", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                        if (tran != null)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_04_JK_kuang", tran.gameObject, 0, "SelectRoleEffect", -1);
                        }
                        tran = go.transform.Find("SelectBg/Glisten/Sprite");
                        if (tran != null)
                        {
                            tran.GetComponent<UISprite>().color = new Color(0.753f, 0.5f, 0f);
                        }
                        break;
                }
            });
        }
    }

    /// <summary>
    /// Returns the ID of the first Tab_CreatePlayer row with this MenPai and sex, or -1 if none;
    /// SetRoleBackground treats an unknown id as missing and just calls its callback.
    /// </summary>
    private int GetCreatePlayerIndex(int nMenPai, int nSex)
    {
        var lst = Shark.DataInstance<Shark.Tab_CreatePlayer>.Instance.ListData;
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].MenPai == nMenPai && lst[i].Sex == nSex)
            {
                return lst[i].ID;
            }
        }
        return -1;
    }

    /// <summary>
    /// Restores every filled slot to unselected with its Button enabled; slots at or past
    /// CharList.Count are left as SetRoleEmpty set them.
    /// </summary>
    private void ClearSelect()
    {
        Transform tran = null;
        for (int i = 0; i < RoleList.Length; i++)
        {
            if (i >= CharList.Count)
            {
                break;
            }
            tran = RoleList[i].transform;
            Transform select = tran.Find("SelectBg");
            if (select != null)
            {
                select.gameObject.SetActive(false);
            }
            select = tran.Find("UnSelectBg");
            if (select != null)
            {
                select.gameObject.SetActive(true);
            }
            SetButton(tran, true);
        }
    }

    private void ClearAllTweenPosition()
    {
        for (int i = 0; i < RoleList.Length; i++)
        {
            TweenPosition tween = RoleList[i].GetComponent<TweenPosition>();
            if (tween != null)
            {
                tween.value = tween.from;
                tween.enabled = false;
            }
        }
    }

    private void SetTweenPositionEnd(GameObject go)
    {
        TweenPosition twpos = go.GetComponent<TweenPosition>();
        if (twpos != null)
        {
            twpos.value = twpos.to;
            twpos.enabled = false;
        }
    }

    /// <summary>
    /// Takes the same path as a user click, so the lock and repeat checks apply.
    /// </summary>
    private void SetButtonClick(GameObject go)
    {
        OnSelectRoleBtnClick(go);
    }

    /// <summary>
    /// Fills a slot with a character: MenPai icons for the selected and plain states, the name, the
    /// level and, when YuanShenLevel is above 0, a second HuaShenLevel row. With that second row
    /// the name and Level rows sit higher (y 24 and 0 instead of 12 and -14). Finally binds
    /// OnSelectRoleBtnClick.
    /// </summary>
    private void SetRole(GameObject go, CharListUnit nUnit)
    {
        Transform tran = null;
        Transform t = null;

        tran = go.transform.Find("SelectBg");
        if (tran != null)
        {
            t = tran.Find("MenPai");
            if (t != null)
            {
                UIManager.SetSprite(t.GetComponent<UISprite>(), GetMenPaiSprite(true, nUnit.CharMenPai));
            }
        }

        UISprite icon = go.transform.Find("MenPaiIcon").GetComponent<UISprite>();
        UIManager.SetSprite(icon, GetMenPaiSprite(false, nUnit.CharMenPai));
        icon.gameObject.SetActive(true);

        bool hasHuaShen = nUnit.YuanShenLevel > 0;

        //设置名字
        tran = go.transform.Find("NameLabel");
        if (tran != null)
        {
            UIManager.SetLabel(tran.GetComponent<UILabel>(), nUnit.CharName);
            if (hasHuaShen)
            {
                tran.localPosition = new Vector3(56f, 24f, 0);
            }
            else
            {
                tran.localPosition = new Vector3(56f, 12f, 0);
            }
        }

        tran = go.transform.Find("CreateRole");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = go.transform.Find("Level");
        if (tran != null)
        {
            GameObject levelObj = null;
            // A Level node with at most one child gets a new level widget, which becomes child
            // index 1; later calls reuse that child instead of adding another.
            if (tran.childCount <= 1)
            {
                levelObj = UnityEngine.Object.Instantiate(DianFengLevelPrefab, tran);
            }
            else
            {
                levelObj = tran.GetChild(1).gameObject;
            }
            DianFengLevelLogic levelLogic = CheckAndAddComp<DianFengLevelLogic>(levelObj);
            if (levelLogic != null)
            {
                levelLogic.SetLevel(nUnit.CharLvl, true, 18, "[FBFFFFFF]", 30, null, -1);
            }

            if (hasHuaShen)
            {
                tran.localPosition = new Vector3(118f, 0f, 0f);
            }
            else
            {
                tran.localPosition = new Vector3(118f, -14f, 0f);
            }
        }

        tran = go.transform.Find("HuaShenLevel");
        if (tran != null)
        {
            GameObject levelObj = null;
            if (tran.childCount <= 1)
            {
                levelObj = UnityEngine.Object.Instantiate(DianFengLevelPrefab, tran);
            }
            else
            {
                levelObj = tran.GetChild(1).gameObject;
            }
            DianFengLevelLogic levelLogic = CheckAndAddComp<DianFengLevelLogic>(levelObj);
            if (levelLogic != null)
            {
                levelLogic.SetLevel(nUnit.CharLvl, true, 18, "[FBFFFFFF]", 30, null, nUnit.YuanShenLevel);
            }

            if (hasHuaShen)
            {
                tran.localPosition = new Vector3(118f, -24f, 0f);
            }
            else
            {
                tran.localPosition = new Vector3(118f, -14f, 0f);
                // Without a HuaShen level the row is hidden after being filled.
                tran.gameObject.SetActive(false);
            }


        }
        SetButtonEvent(go, OnSelectRoleBtnClick);
    }

    /// <summary>
    /// Turns a slot into the create-role state: hides both backgrounds, the icon, name and level
    /// rows, shows CreateRole and its label, and binds OnCreateRoleBtnClick.
    /// </summary>
    private void SetRoleEmpty(GameObject go)
    {
        Transform tran = null;
        tran = go.transform.Find("SelectBg");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = go.transform.Find("UnSelectBg");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = go.transform.Find("CreateRole");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }

        //门派Icon
        tran = go.transform.Find("MenPaiIcon");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = go.transform.Find("NameLabel");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = go.transform.Find("CreateRoleLabel");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }

        tran = go.transform.Find("Level");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = go.transform.Find("HuaShenLevel");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        SetButtonEvent(go, OnCreateRoleBtnClick);
    }

    /// <summary>
    /// Builds the sprite name from the MenPai tens digit: MenPai 20 gives Roleicon_02, or
    /// Roleicon_02_1 for the selected background.
    /// </summary>
    private string GetMenPaiSprite(bool bSelect, int nMenPai)
    {
        return MenPaiSprite + GetMenPaiIndex(nMenPai) + (bSelect ? "_1" : "");
    }

    private string GetMenPaiIndex(int nMenPai)
    {
        return "0" + (nMenPai / 10).ToString();
    }

    /// <summary>
    /// Finds go's slot by reference; an object not in RoleList maps to slot 0.
    /// </summary>
    private int GetIndex(GameObject go)
    {
        for (int i = 0; i < RoleList.Length; i++)
        {
            if (RoleList[i].Equals(go))
            {
                return (i);
            }
        }
        return 0;
    }

    /// <summary>
    /// Enables or disables the slot's Button child when it has a UIButton.
    /// </summary>
    private void SetButton(Transform trans, bool bActive)
    {
        Transform tran = trans.Find("Button");
        if (tran != null)
        {
            UIButton btn = tran.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = bActive;
            }
        }
    }

    /// <summary>
    /// Clears the UIButton's onClick list and assigns, rather than adds, the UIEventListener click
    /// delegate, so a slot switched between filled and empty keeps exactly one handler.
    /// </summary>
    private void SetButtonEvent(GameObject go, UIEventListener.VoidDelegate del)
    {
        Transform tran = go.transform.Find("Button");
        if (tran != null)
        {
            UIButton btn = tran.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.onClick.Clear();
                UIEventListener.Get(btn.gameObject).onClick = del;
            }
        }
    }

    private bool IsBloodAwakenGameObject(GameObject go)
    {
        foreach (KeyValuePair<int, GameObject> pair in bloodModel)
        {
            if (go == pair.Value)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Shows the model for slot nIndex using Tab_CreatePlayer row nCreateRoleId; a null vCharUnit
    /// means a creation preview, non-null an existing character. Hides all show models, sets the
    /// combat power display, works out model and weapon ids and picks the cache. Loading is then
    /// handed to ObjManager.InitCreateRoleModel with loadFunc, which positions, animates and frames
    /// the model and finally calls OnloadModelFinish. When the row is missing, OnloadModelFinish is
    /// called straight away.
    /// </summary>
    public void SetRoleBackground(int nIndex, int nCreateRoleId, CharListUnit vCharUnit = null, bool bSelect = true, bool bBloodAwaken = false, System.Action OnloadModelFinish = null)
    {
        vCreatePlayer = Shark.DataInstance<Shark.Tab_CreatePlayer>.Instance.GetDataById(nCreateRoleId);
        if (vCreatePlayer == null)
        {
            LogModule.ErrorLog("Table CreatePlayer is not find nIndex:" + nCreateRoleId + " !");
            if (OnloadModelFinish != null)
            {
                OnloadModelFinish();
            }
            return;
        }
        Shark.Tab_BloodPossessedModel vBloodPosModel = Shark.DataInstance<Shark.Tab_BloodPossessedModel>.Instance.GetDataById(vCreatePlayer.BloodPossessedModelId);

        IsLogin = false;
        if (vCharUnit != null)
        {
            IsLogin = true;
        }

        // Releases any camera bind point and blur animation from the previous model before the new
        // one loads.
        RotateLogic.SetCameraState(null, false);

        int i = 0;
        for (i = 0; i < ShowModelRoot.transform.childCount; i++)
        {
            ShowModelRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
        RotateLogic.ResetCameraBlurAnimation();
        if (vCharUnit != null)
        {
            m_Combat.gameObject.SetActive(true);
            m_Combat.SetSelectRootCombat(vCharUnit.CharCombatPower, false, true);
        }
        else
        {
            m_Combat.gameObject.SetActive(false);
        }

        int nShowModel = GetShowModel(vCharUnit, nCreateRoleId, bBloodAwaken);
        int nWeapen = GetShowWeapon(vCharUnit, nCreateRoleId, bBloodAwaken);

        // An existing character's hair and cloth overrides are written to the shared avatar data;
        // -1 leaves the current value.
        if (vCharUnit != null && vCharUnit.AvatarHair != -1)
        {
            GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = vCharUnit.AvatarHair;
        }
        if (vCharUnit != null && vCharUnit.AvatarCloth != -1)
        {
            GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = vCharUnit.AvatarCloth;
        }

        vModel = null;
        ObjAnima = null;
        RotateTrans = null;


        // Cache choice: blood awaken takes precedence, otherwise selectModel for existing
        // characters and createModel for previews.
        Dictionary<int, GameObject> dic = (IsLogin) ? selectModel : createModel;
        if (bBloodAwaken)
        {
            dic = bloodModel;
        }

        // A cached model is exposed at once; loadFunc reads dic[nIndex] again, so
        // InitCreateRoleModel must have stored a model under nIndex before invoking it.
        if (dic.ContainsKey(nIndex))
        {
            vModel = dic[nIndex];
        }

        if (bSelect)
        {
            Utils.PlaySceneMusic(vCreatePlayer.BGMusic);
        }
        GameManager.gameManager.PreLoadMgr.PreloadEffectForAnim(vCreatePlayer.ShowAniID, 30);

        System.Action loadFunc = delegate ()
        {
            vModel = dic[nIndex];
            if (vModel != null)
            {
                vModel.SetActive(true);
                if (vCharUnit != null)
                {
                    // Existing characters use the table yaw; previews use it only for table IDs
                    // above 4 and face 180 degrees otherwise.
                    vModel.transform.localRotation = Quaternion.Euler(0, vCreatePlayer.CharRotateY, 0);
                }
                else
                {
                    if (vCreatePlayer.ID > 4)
                    {
                        vModel.transform.localRotation = Quaternion.Euler(0, vCreatePlayer.CharRotateY, 0);
                    }
                    else
                    {
                        vModel.transform.localRotation = Quaternion.Euler(0, 180, 0);
                    }
                }
                Transform tran = vModel.transform.Find("Model");
                if (tran != null)
                {
                    // Undoes any drag rotation that RotateModelMove applied to the Model child.
                    tran.localRotation = Quaternion.identity;
                }

                //动作播放器
                ObjAnima = ComponentFactory.Inst.GetComponent<ObjAnimModel>(vModel);
                if (ObjAnima != null)
                {
                    EffectLogic eLogic = ComponentFactory.Inst.GetComponent<EffectLogic>(ObjAnima.gameObject);
                    if (eLogic != null && vBloodPosModel != null)
                    {
                        // Blood-awaken effects are stopped first so switching models does not
                        // leave them running.
                        eLogic.StopEffect(vBloodPosModel.EffectID, true);
                        eLogic.StopEffect(vBloodPosModel.EndEffectID, true);

                        if (vCharUnit != null)
                        {
                            Tab_ActivityShowBase vAct = Shark.DataInstance<Shark.Tab_ActivityShowBase>.Instance.GetDataById(vCharUnit.ActivityAvatarId);
                            if (vAct != null)
                            {
                                // Effect list index from MenPai and sex: MenPai 20 with sex 1
                                // gives (2 - 1) * 2 + 0 = 2. The effect is stopped before being
                                // played so it restarts.
                                int idx = (vCharUnit.CharMenPai / 10 - 1) * 2 + vCharUnit.CharSex - 1;
                                eLogic.StopEffect(vAct.EffectIDList[idx], true);
                                eLogic.PlayEffect(vAct.EffectIDList[idx]);
                            }
                        }
                    }

                    if (bBloodAwaken)
                    {
                        if (vBloodPosModel != null)
                        {
                            ObjAnima.AnimLogic.Play(vBloodPosModel.AnimID);
                            if (eLogic != null)
                            {
                                eLogic.PlayEffect(vBloodPosModel.EffectID);
                            }
                        }
                    }
                    else
                    {
                        // Existing characters play the login idle after a blood-awaken display and
                        // a random idle otherwise; previews play the table's show animation.
                        // IsBloodAwaken is read as it stands when this callback runs.
                        int animId = -1;
                        if (IsLogin)
                        {
                            animId = (IsBloodAwaken == true ? vCreatePlayer.LoginIdleAnimID : GetRandomLeisureId());
                        }
                        else
                        {
                            animId = vCreatePlayer.ShowAniID;
                        }

                        ObjAnima.AnimLogic.Play(animId);
                        if (IsBloodAwaken)
                        {
                            if (vBloodPosModel != null)
                            {
                                if (eLogic != null)
                                {
                                    eLogic.PlayEffect(vBloodPosModel.EndEffectID);
                                }
                            }
                        }
                    }
                }
                // Only previews start a camera blur animation, the blood or the normal one, and
                // set bPlayingAnim.
                if (vCharUnit == null)
                {
                    if (bBloodAwaken)
                    {
                        RotateLogic.PlayCameraBlurAnimation(vCreatePlayer.BloodCameraBlurAnim);
                    }
                    else
                    {
                        RotateLogic.PlayCameraBlurAnimation(vCreatePlayer.CameraBlurAnima);
                    }
                    bPlayingAnim = true;
                }
                RotateLogic.SetBloomColor(vCreatePlayer.CreateBloomColor);
                if (bBloodAwaken)
                {
                    // A table value of Nil means no bind point; otherwise the camera is attached
                    // to that child of Model and marked as the creation scene.
                    if (vCharUnit == null && !vCreatePlayer.Cam_XueMaiBindPoint.Equals("Nil") && tran != null)
                    {
                        Transform t = tran.Find(vCreatePlayer.Cam_XueMaiBindPoint);
                        RotateLogic.SetCameraState(t);
                        RotateLogic.IsCreateScene = true;
                    }
                    else
                    {
                        RotateLogic.SetCameraState(null, false);
                    }
                }
                else
                {
                    if (IsBloodAwaken)
                    {
                        if (vCharUnit == null && !vCreatePlayer.Cam_BindPoint.Equals("Nil") && tran != null)
                        {
                            Transform t = tran.Find(vCreatePlayer.Cam_BindPoint);
                            RotateLogic.SetCameraState(t);
                            RotateLogic.IsCreateScene = true;
                        }
                        else
                        {
                            RotateLogic.IsCreateScene = false;
                            RotateLogic.SetCameraState(null, false);
                        }
                    }
                    else
                    {
                        RotateLogic.StopAutoMove();

                        //相机
                        Vector3 pos = new Vector3((IsRotateCamera == true ? vCreatePlayer.CreateCameraOffsetX : vCreatePlayer.SelectFarCameraOffsetX), (IsRotateCamera == true ? vCreatePlayer.CreateCameraOffsetY : vCreatePlayer.SelectFarCameraOffsetY), (IsRotateCamera == true ? vCreatePlayer.CreateCameraOffsetZ : vCreatePlayer.SelectFarCameraOffsetZ));
                        // The far pose uses the Create offsets while IsRotateCamera is set and the
                        // SelectFar offsets on the select screen; the camera rotation below is set
                        // from the Create X and Y values either way.
                        Quaternion rot = Quaternion.Euler((IsRotateCamera == true ? vCreatePlayer.CreateCameraRotateX : vCreatePlayer.SelectFarCameraRotateX), (IsRotateCamera == true ? vCreatePlayer.CreateCameraRotateY : vCreatePlayer.SelectFarCameraRotateY), (IsRotateCamera == true ? vCreatePlayer.CreateCameraRotateZ : vCreatePlayer.SelectFarCameraRotateZ));
                        RotateLogic.SetCameraPostion(pos, rot);

                        RotateLogic.SetCameraRotation(vCreatePlayer.CreateCameraRotateX, vCreatePlayer.CreateCameraRotateY);

                        if (vCharUnit == null && !vCreatePlayer.Cam_BindPoint.Equals("Nil") && tran != null)
                        {
                            // Shadows are hidden while the camera is bound for a preview and reset
                            // otherwise.
                            ProjectorManager.Instance.HideShadowByMove();
                            Transform t = tran.Find(vCreatePlayer.Cam_BindPoint);
                            RotateLogic.SetCameraState(t);
                            RotateLogic.IsCreateScene = true;
                        }
                        else
                        {
                            RotateLogic.IsCreateScene = false;
                            RotateLogic.SetCameraState(null, false);
                            ProjectorManager.Instance.ResetShadowPos();
                        }

                        // Pinch zoom then moves between the far pose and the table's SelectClose
                        // pose.
                        Vector3 pinchUpPos = new Vector3(vCreatePlayer.SelectCloseCameraOffsetX, vCreatePlayer.SelectCloseCameraOffsetY, vCreatePlayer.SelectCloseCameraOffsetZ);
                        Quaternion pinchUpQot = Quaternion.Euler(vCreatePlayer.SelectCloseCameraRotateX, vCreatePlayer.SelectCloseCameraRotateY, vCreatePlayer.SelectCloseCameraRotateZ);
                        RotateLogic.SetPinchPos(pos, pinchUpPos, rot, pinchUpQot);
                    }
                }
                IsBloodAwaken = bBloodAwaken;
            }
            if (OnloadModelFinish != null) OnloadModelFinish.Invoke();
        };

        Singleton<ObjManager>.Instance.InitCreateRoleModel(ShowModelRoot, dic, nIndex, vCreatePlayer, nShowModel, nWeapen, bSelect, vCharUnit, bBloodAwaken, this, loadFunc);

        // Set again right after the load is handed over, whether or not loadFunc has run yet.
        IsBloodAwaken = bBloodAwaken;
    }

    /// <summary>
    /// Handler for Event_ResetGuaDianForRotateCamera. Stops auto movement, unbinds the camera and
    /// clears bPlayingAnim. The current camera pose becomes the near end of pinch zoom; the far end
    /// is the table's Create pose, or its XueMai near pose after blood awakening. Relies on
    /// vCreatePlayer having been set by an earlier SetRoleBackground.
    /// </summary>
    private void ResetGuaDian()
    {
        RotateLogic.StopAutoMove();
        RotateLogic.IsCreateScene = false;
        RotateLogic.IsRotateCamera = false;
        RotateLogic.SetCameraState(null, false);
        bPlayingAnim = false;
        Vector3 nearPos = Camera.main.transform.localPosition;
        Quaternion nearRoto = Camera.main.transform.localRotation;
        Vector3 FarPos = Vector3.one;
        Quaternion FarRoto = Quaternion.identity;
        if (!IsBloodAwaken)
        {
            FarPos = new Vector3(vCreatePlayer.CreateCameraOffsetX, vCreatePlayer.CreateCameraOffsetY, vCreatePlayer.CreateCameraOffsetZ);
            FarRoto = Quaternion.Euler(vCreatePlayer.CreateCameraRotateX, vCreatePlayer.CreateCameraRotateY, vCreatePlayer.CreateCameraRotateZ);
        }
        else
        {
            FarPos = new Vector3(vCreatePlayer.XueMaiCameraNearPosX, vCreatePlayer.XueMaiCameraNearPosY, vCreatePlayer.XueMaiCameraNearPosZ);
            FarRoto = Quaternion.Euler(vCreatePlayer.XueMaiCameraNearRotoX, vCreatePlayer.XueMaiCameraNearRotoY, vCreatePlayer.XueMaiCameraNearRotoZ);
        }
        RotateLogic.SetPinchPos(nearPos, FarPos, nearRoto, FarRoto);
    }

    /// <summary>
    /// Model id precedence: the blood-awaken model when its row exists, the table model for
    /// previews, the cloth skin model, then the occupation's male or female default by the table
    /// row's sex. Without an occupation row, MenPai * 100 + 11 is used, so MenPai 20 gives 2011.
    /// </summary>
    private int GetShowModel(CharListUnit vCharUnit, int nIndex, bool bBloodAwaken)
    {
        Shark.Tab_CreatePlayer vCreatePlayer = Shark.DataInstance<Shark.Tab_CreatePlayer>.Instance.GetDataById(nIndex);
        if (vCreatePlayer == null)
        {
            LogModule.ErrorLog("Table CreatePlayer is not find index:" + nIndex + " !");
            return -1;
        }

        if (bBloodAwaken)
        {
            Shark.Tab_BloodPossessedModel vBloodPosModel = Shark.DataInstance<Shark.Tab_BloodPossessedModel>.Instance.GetDataById(vCreatePlayer.BloodPossessedModelId);
            if (vBloodPosModel != null)
            {
                return vBloodPosModel.CharModelID;
            }
        }
        if (vCharUnit == null)
        {
            return vCreatePlayer.CharModelID;
        }

        if (vCharUnit.AvatarCloth != -1)
        {
            Tab_PlayerSkinBase vSkin = Shark.DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vCharUnit.AvatarCloth);
            if (vSkin != null)
            {
                return vSkin.ModelID;
            }
        }

        int modelId = vCharUnit.CharMenPai * 100 + 11;
        Tab_OccupationBase occData = Shark.DataInstance<Shark.Tab_OccupationBase>.Instance.GetDataById(vCharUnit.CharMenPai);
        if (occData == null)
        {
            return modelId;
        }

        if (vCreatePlayer.Sex == (int)SexType.MALE)
        {
            modelId = occData.DefaultModel;
        }
        else if (vCreatePlayer.Sex == (int)SexType.FEMALE)
        {
            modelId = occData.FemaleModel;
        }
        else
        {
            modelId = occData.DefaultModel;
        }
        return modelId;
    }

    /// <summary>
    /// Weapon id precedence: -1 (no weapon) for blood awaken, the table weapon for previews, the
    /// weapon skin, the first equipped item with component 0, then the occupation's default weapon,
    /// or -1 without an occupation row.
    /// </summary>
    private int GetShowWeapon(CharListUnit vCharUnit, int nIndex, bool bBloodAwaken)
    {
        Shark.Tab_CreatePlayer vCreatePlayer = Shark.DataInstance<Shark.Tab_CreatePlayer>.Instance.GetDataById(nIndex);
        if (vCreatePlayer == null)
        {
            LogModule.ErrorLog("Table CreatePlayer is not find nIndex:" + nIndex + " !");
            return -1;
        }

        if (bBloodAwaken)
        {
            return -1;
        }

        if (vCharUnit == null)
        {
            return vCreatePlayer.WeapenModelID;
        }

        if (vCharUnit.AvatarWeapon != -1)
        {
            Tab_PlayerSkinBase vSkin = Shark.DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vCharUnit.AvatarWeapon);
            if (vSkin != null)
            {
                return vSkin.ModelID;
            }
        }

        int modelId = GetEquipModel(vCharUnit.Equip, 0);
        if (modelId < 0)
        {
            Tab_OccupationBase occData = Shark.DataInstance<Shark.Tab_OccupationBase>.Instance.GetDataById(vCharUnit.CharMenPai);
            if (occData == null)
            {
                return -1;
            }
            modelId = occData.DefaultWeapon;
        }
        return modelId;
    }
    /// <summary>
    /// Returns ModelId of the first item whose Tab_EquipAttr component equals nComponentId; items
    /// without a table row are skipped, and a null list or no match gives -1.
    /// </summary>
    private int GetEquipModel(List<SMDEquipItem> vEquipList, int nComponentId)
    {
        int nModelId = -1;
        if (vEquipList == null) return nModelId;
        for (int i = 0; i < vEquipList.Count; i++)
        {
            Tab_EquipAttr vEquip = Shark.DataInstance<Tab_EquipAttr>.Instance.GetDataById(vEquipList[i].ItemId);
            if (vEquip != null)
            {
                if (vEquip.Component == nComponentId)
                {
                    nModelId = vEquip.ModelId;
                    break;
                }
            }
        }
        return nModelId;
    }

    /// <summary>
    /// Drag rotation of the shown model. On first use after a model change it caches the Model
    /// child and moves EffectPoint under it, so attached effects turn with the model. Applies
    /// -delta.x * Speed * deltaTime degrees about local Y, only while RotateLogic reports a drag:
    /// delta.x 10 at Speed 25 and 0.02 s turns it 5 degrees.
    /// </summary>
    public void RotateModelMove(Vector3 delta)
    {
        if (RotateTrans == null)
        {
            if (ObjAnima == null) return;
            RotateTrans = ObjAnima.transform.Find("Model");
            Transform point = ObjAnima.transform.Find("EffectPoint");
            if (point != null)
            {
                if (point.parent != RotateTrans)
                {
                    point.parent = RotateTrans;
                }
            }
            if (RotateTrans == null) return;
        }

        if (RotateTrans == null) return;
        if (!RotateLogic.IsDrag) return;
        float y = delta.x * Speed * Time.deltaTime;
        RotateTrans.Rotate(new Vector3(0, -y, 0), Space.Self);
    }

    /// <summary>
    /// Plays a random idle every XiuXianTime seconds while an animated model is shown and creation
    /// is not active. The first eligible frame only schedules the timer, so the first idle comes 20
    /// seconds later.
    /// </summary>
    private void UpdateAnima()
    {
        if (ObjAnima == null || ObjAnima.AnimLogic == null || ObjAnima.AnimLogic.Animation == null)
        {
            return;
        }

        if (vCreatePlayer == null)
        {
            return;
        }

        if (IsRotateCamera)
        {
            return;
        }

        if (StartXiuXianTime < 0)
        {
            StartXiuXianTime = Time.time + XiuXianTime;
        }

        if (StartXiuXianTime < Time.time)
        {
            int animId = GetRandomLeisureId();
            ObjAnima.AnimLogic.Play(animId);
            StartXiuXianTime = Time.time + XiuXianTime;
        }
    }

    private int GetRandomLeisureId()
    {
        // UnityEngine.Random.Range with int arguments excludes the maximum, so this picks one of
        // two fixed animation ids with equal chance.
        int animId = UnityEngine.Random.Range(0, 2);
        if (animId == 0)
        {
            animId = 32;
        }
        else
        {
            animId = 4;
        }

        return animId;
    }

    /// <summary>
    /// Releases the lock once LockedDuration seconds have passed since LockBtn ran: locked at 5 s,
    /// it opens on the first frame after 15 s.
    /// </summary>
    private void UpdateLock()
    {
        if (!ButtonLocked)
        {
            return;
        }

        if (Time.time - LockedTime > LockedDuration)
        {
            ButtonLocked = false;
        }
    }

    /// <summary>
    /// Lets other code hand over the animation model and the login state, then asks the camera to
    /// update its position.
    /// </summary>
    public void SetSelectRole(ObjAnimModel objAnima, bool bIsLogin)
    {
        ObjAnima = objAnima;
        IsLogin = bIsLogin;
        RotateLogic.UpdatePos();
    }

    /// <summary>
    /// Event_LockSelectButton handler; records when the lock started, for UpdateLock.
    /// </summary>
    public void LockBtn()
    {
        LockedTime = Time.time;
    }

    /// <summary>
    /// Static so any code can lock; the start time is only recorded through the event by an
    /// instance whose OnEnable has registered LockBtn.
    /// </summary>
    public static void LockButton()
    {
        ButtonLocked = true;
        CEventManager.Instance.FireEvent(EEventType.Event_LockSelectButton);
    }
}
