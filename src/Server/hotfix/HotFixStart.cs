/*
 * Boots the game once the hot-fix code is loaded. Start wires the joystick and resource-load
 * delegates. Init creates the camera-effect and projector objects and the GameManager, and
 * registers protobuf types. The StartGame coroutine loads the config and data tables while
 * advancing a progress bar, fetches the server, notice and maintenance texts, and finally shows
 * the login UI. StartGame can restart itself with isReTry set, which skips the one-time setup and
 * repeats only the config fetch. Loading state is shared through GameManager flags polled each
 * frame, and through GfxLogicBrige text fields that OverWriteServerLst consumes and clears.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using UnityEngine;
using UnityEngine.Events;

[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
public class HotFixStart
{
    /// <summary>
    /// Assigns the delegates first, then builds and initializes one HotFixStart and hands its
    /// StartGame coroutine to StartCoroutineManager, since this class does not derive from
    /// MonoBehaviour.
    /// </summary>
    public static void Start()
    {
        QKDot.Instance.RecordDot("HotFixCodeLoaded");

        JoyStickLogic._DragInSky = GfxEventHandler.OnJoyStickDragFly;

        JoyStickLogic._DragOnLand = GfxEventHandler.OnJoyStickDragMove;

        JoyStickLogic._DragStopNextSkill = GfxEventHandler.OnJoyStickDragStopNextSkill;

        UILoadTask._actExecute = ResourceLoadDel.OnLoadUI;

        CharModelLoadTask._actExecute = ResourceLoadDel.OnLoadModel;

        StoryAnimationLoadTask._actExecute = ResourceLoadDel.OnLoadStoryAnimation;

        SoundLoadtask._actExecute = ResourceLoadDel.OnLoadSound;

        HotFixStart start = new HotFixStart();
        start.Init();

        StartCoroutineManager.inst.StartCoroutine(start.StartGame());
    }

    /// <summary>
    /// Instantiates the camera-effect and projector prefabs from Resources and builds the
    /// GameManager with the projector. It then binds the quit and pause hooks and registers
    /// protobuf types last.
    /// </summary>
    public void Init()
    {
        GameObject go = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Logic/CameraEffectManager") as GameObject);
        GfxLogicBrige.Instance.CameraEffectManager = go.GetComponent<CameraEffectManager>();
        UnityEngine.Shader.DisableKeyword("ClipSelf");
        GfxLogicBrige.Instance.SetIsDynamicBone(true);

        go = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Logic/Projector") as GameObject);
        ProjectorManager pro = go.GetComponent<ProjectorManager>();

        GameManager gameManager = new GameManager();
        gameManager.SetProjectManager(pro);
        gameManager.Awake();
        UnityInvoke.Instance.ActOnApplicationQuit = GameManager.gameManager.OnApplicationQuit;
        UnityInvoke.Instance.ActOnApplicationPause = GameManager.gameManager.OnApplicationPause;

        InitProto();
    }

    /// <summary>
    /// Progress runs from 0.3 toward 0.9 while waiting. UpdateProgress adds deltaTime × 0.01 × step
    /// on each call, so at step 10 and 60 fps each frame adds about 0.0017. Later, step 50 speeds
    /// the final climb to 1.
    /// </summary>
    public IEnumerator StartGame(bool isReTry = false)
    {
        float curProgress = 0.3f;
        float toProgress = 0.9f;
        int step = 10;
        Action UpdateProgress = delegate
        {
            if (curProgress < toProgress)
            {
                curProgress += Time.deltaTime * 0.01f * step;
                SetUpdateTargetPorgress(curProgress, curProgress);
            }
        };


        // On retry the tables and game are already initialized, so this whole block is skipped.
        if (!isReTry)
        {
            ResourceManager.RegisterHanderForNoData();

            ChanConnector.CustomizedEvent("HotFixStart.StartGame_1", "", "");
            
            using (new OcWatchDog("GetHotfixCfgFromCDN"))
            {
                Singleton<HotfixCfgMgr>.Instance.GetHotfixCfgFromCDN();
                // Polls once per frame until the CDN config reports it is initialized; this loop
                // has no timeout.
                while (!Singleton<HotfixCfgMgr>.Instance.IsInit())
                {
                    UpdateProgress();
                    yield return new WaitForEndOfFrame();
                }
            }

            DataProvider.IsDelayLoad = true;

            // The config chooses between loading tables on lowest-priority background threads and
            // loading them through ResourceManager directly. Both paths wait on the same
            // GameManager flags.
            if (Singleton<HotfixCfgMgr>.Instance.IsLoadClientDataByThread())
            {
                using (new OcWatchDog("LoadOnlyClientTxtFunc"))
                {
                    Thread thread = new Thread(() =>
                    {
                        try
                        {
                            ResourceManager.LoadOnlyClientTxtFunc();
                        }
                        catch (System.Exception ex)
                        {
                            // Exceptions are only logged, so a failed load leaves the flag unset
                            // and the loop below keeps waiting.
                            Debug.LogException(ex);
                        }
                    });
                    thread.Priority = System.Threading.ThreadPriority.Lowest;
                    thread.Start();

                    // The pre-game table thread is started only after the client tables report
                    // finished.
                    while (!GameManager.IsFinishReadClientTables)
                    {
                        UpdateProgress();
                        yield return new WaitForEndOfFrame();
                    }
                }

                using (new OcWatchDog("LoadPreGameTxtByThreadFunc"))
                {
                    Thread thread = new Thread(() =>
                    {
                        try
                        {
                            ResourceManager.LoadPreGameTxtByThreadFunc();
                        }
                        catch (System.Exception ex)
                        {
                            Debug.LogException(ex);
                        }
                    });
                    thread.Priority = System.Threading.ThreadPriority.Lowest;
                    thread.Start();

                    while (!GameManager.IsFinishReadPreGameTables)
                    {
                        UpdateProgress();
                        yield return new WaitForEndOfFrame();
                    }
                }
            }
            else
            {
                using (new OcWatchDog("LoadClientTxtRes"))
                {
                    ResourceManager.LoadClientTxtRes();
                    while (!GameManager.IsFinishReadClientTables)
                    {
                        UpdateProgress();
                        yield return new WaitForEndOfFrame();
                    }
                }

                using (new OcWatchDog("LoadPreGamePublicTxt"))
                {
                    ResourceManager.LoadPreGamePublicTxt();
                    while (!GameManager.IsFinishReadPreGameTables)
                    {
                        UpdateProgress();
                        yield return new WaitForEndOfFrame();
                    }
                }
            }
            GameStatics.DeviceActivationMonitor(320);

            // The managers and the game are initialized only after both table sets have been read.
            GameManager.gameManager.InitManagerScript();

            GameManager.gameManager.InitGame(UnityInvoke.Instance.gameObject);

            // The per-frame update hooks are bound last, so game updates start only after
            // initialization completes.
            UnityInvoke.Instance.ActUpdate = GameManager.gameManager.UIUpdate;
            UnityInvoke.Instance.ActLateUpdate = GameManager.gameManager.LateUpdate;
            UnityPlayerInvoke.Instance.ActUpdate = GameManager.gameManager.ObjUpdate;
        }
            
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GeftEvent_onGameStepInit);
        yield return new WaitForEndOfFrame();
            
        int nCount = 0;

        toProgress = 0.9f;
        LogModule.ErrorLog(string.Format("<color=orange>### fwqlist:{0} Notice:{1} maintain:{2}</color>", string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList), string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList), string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo)));
        // Sends up to three config requests, one second apart, while any of the server list,
        // notice or maintenance text is still empty. Exceptions are logged and count as attempts.
        if (UpdateUILogic.CanVisitCDN())
        {
            while (nCount < 3
                && (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList) 
                || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList) 
                || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo)))
            {
                nCount++;
                try
                {
                    UpdateUILogic.RequestConfig();
                    UpdateProgress();
                }
                catch (Exception ex)
                {
                    LogModule.ErrorLog(string.Format("### {0} {1}", nCount, ex));
                }
                yield return new WaitForSeconds(1);
            }

            // If any text is still missing, the player chooses between retrying StartGame with
            // isReTry, which skips setup, and exiting the game. This coroutine ends either way.
            if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList) ||
                string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList) ||
                string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo))
            {
                MessageBoxLogic.OpenOKCancelBox(
                    StrDictionary.GetClientDictionaryString(60000056), 
                    StrDictionary.GetClientDictionaryString(60000057), 
                    () =>
                    {
                        StartCoroutineManager.inst.StartCoroutine(this.StartGame(true));
                    }, 
                    () =>
                    {
                        ChanConnector.ExitGame();
                    }, 
                    NGUIText.Alignment.Left);
                yield break;
            }
        }

        // Raising the target to 1 and the step to 50 fills the bar quickly: at 60 fps each frame
        // adds about 0.008.
        toProgress = 1f;
        step = 50;
        while (curProgress < toProgress)
        {
            UpdateProgress();
            yield return new WaitForEndOfFrame();
        }

        QKDot.Instance.RecordDot("ConfigReq");

        // Runs after the config texts arrive, since it builds the server and notice tables from
        // them.
        OverWriteServerLst();

        Application.backgroundLoadingPriority = UnityEngine.ThreadPriority.BelowNormal;

        ChanConnector.CustomizedEvent("HotFixStart.BeginShowLoginUI", "", "");
        GameManager.Instance.PreLoadMgr.PreLoadUILoading();

        // Missing dictionary ids resolve to "<id> not found" instead of null.
        UILabelStrDicDataProvider.GetStrDictionFromHotFix = delegate (int id)
        {
            var dict = DataInstance<Tab_StrDictionary>.Instance.GetDataById(id);
            if (dict != null)
            {
                return DataInstance<Tab_StrDictionary>.Instance.GetDataById(id).StrDictionary;
            }
            else
            {
                return string.Format("{0} not found",id);
            }
        };
        UIManager.ShowUI(UIInfo.LoginUI,delegate(bool b, object[] p) { 
            ChanConnector.CustomizedEvent("HotFixStart.BeginShowLoginUI_True", "", "");
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GeftEvent_base_Start); });

        // Development builds and the editor also load a top frame UI, placed 40 units below half
        // the active height of the first UIRoot.
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            GameManager.gameManager.ABManager.AddLoadTask(new PrefabLoadTask("UI/MainUIControl/Top/UIFrame", (instGo, p1, p2, p3) =>
            {
                instGo.transform.parent = UIManager.Instance().BaseUIRoot;
                instGo.transform.localPosition = new Vector3(0f, UIRoot.list[0].activeHeight / 2f - 40f);
                instGo.transform.localScale = Vector3.one;
            }, UIManager.Instance().BaseUIRoot.gameObject, null, null, null));
        }
    }

    /// <summary>
    /// When configured, queues the public-table load on the thread pool. It then polls each frame
    /// until GameManager reports all tables read, or stops early after calling OnReadFinish once
    /// ResourceManager flags all client data as loaded.
    /// </summary>
    IEnumerator LoadPublicTxtCo()
    {
        if (Singleton<HotfixCfgMgr>.Instance.IsLoadPublicDataByThread())
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {

                using (new OcWatchDog("LoadOnlyPublicTxtFunc"))
                {
                    try
                    {
                        ResourceManager.LoadOnlyPublicTxtFunc();
                    }
                    catch (System.Exception ex)
                    {
                        Debug.LogException(ex);
                    }
                }
            });

            while (!GameManager.IsFinishReadTables)
            {
                if (ResourceManager.IsLoadAllClientDataFunc) {
                    ResourceLoadDel.OnReadFinish();
                    break;
                }
                yield return new WaitForEndOfFrame();
            }
        }
    }

    /// <summary>
    /// Fires the progress event with the current and target values; StartGame passes the same value
    /// for both.
    /// </summary>
    void SetUpdateTargetPorgress(float fCur, float fTo)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GeftEvent_base_startUiProgress, fCur, fTo);
    }

    /// <summary>
    /// Replaces table data with the texts fetched at startup and clears each source field after
    /// loading, so a later call does not reload it. A failure on the secondary list is reported and
    /// does not stop the rest, and any other exception is logged.
    /// </summary>
    private void OverWriteServerLst()
    {
        try{
            string strServerLst = GfxLogicBrige.Instance.TxtSecServerList;
            if (!string.IsNullOrEmpty(strServerLst))
            {
                try
                {
                    // The secondary list is loaded into the table and copied into
                    // LoginInfo.SecServerList. The main list below clears the table again, so when
                    // both exist the table ends up holding the main list.
                    DataInstance<Tab_fwqlist>.Instance.GetData().Clear();
                    DataInstance<Tab_fwqlist>.Instance.Load(strServerLst);
                    foreach (var item in DataInstance<Tab_fwqlist>.Instance.GetData())
                    {
                        GameManager.Instance.LoginInfo.SecServerList.Add(item.Key, item.Value);
                    }
                    GfxLogicBrige.Instance.TxtSecServerList = null;
                    ChanConnector.GameServerListed("null", "null", "succ");
                    ChanConnector.CustomizedEvent("HotFixStart.OverWriteServerLstTrue", "", "");
                }
                catch (Exception e1)
                {
                    ChanConnector.CustomizedEvent("HotFixStart.OverWriteServerLstFalse", "", "");
                    ChanConnector.GameServerListed("null", "null", "fail");
                    LogModule.ErrorLog(e1.ToString() + " " + strServerLst);
                }
            }

            strServerLst = GfxLogicBrige.Instance.TxtServerList;
            if (!string.IsNullOrEmpty(strServerLst))
            {
                DataInstance<Tab_fwqlist>.Instance.GetData().Clear();
                DataInstance<Tab_fwqlist>.Instance.Load(strServerLst);
                GfxLogicBrige.Instance.TxtServerList = null;
            }

            // When IsTiShen is set, UseTcp is turned on only if the loaded server table has a row
            // with id 888.
            if (GfxLogicBrige.Instance.IsTiShen)
            {
                if (DataInstance<Tab_fwqlist>.Instance.GetDataById(888) != null)
                {
                    GfxLogicBrige.Instance.UseTcp = true;
                }
                LogModule.DebugLog(string.Format("### UseTcp:{0}", GfxLogicBrige.Instance.UseTcp));
            }

            // Raises each server's start time to at least the main server time, when that config
            // value parses as a long. For example, a start of 100 with a main time of 150 becomes
            // 150.
            string mainSvrTime = Singleton<HotfixCfgMgr>.Instance.GetMainSvrTime();
            if(!string.IsNullOrEmpty(mainSvrTime))
            {
                long v;
                if (long.TryParse(mainSvrTime, out v))
                {
                    foreach (var item in DataInstance<Tab_fwqlist>.Instance.ListData)
                    {
                        if (item.ServerStartTime < v)
                        {
                            item.ServerStartTime = v;
                        }
                    }
                }
            }

            strServerLst = GfxLogicBrige.Instance.TxtNoticeList;
            if (!string.IsNullOrEmpty(strServerLst))
            {
                DataInstance<Tab_gonggao>.Instance.GetData().Clear();
                DataInstance<Tab_gonggao>.Instance.Load(strServerLst);
                GfxLogicBrige.Instance.TxtNoticeList = null;
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// Runs only in hot-fix environments. It registers every hot-fix type carrying ProtoContract
    /// with ProtoBuf's registry, then calls ResetAppDomin.
    /// </summary>
    public void InitProto()
    {
        if (!EnvUtils.IsHotFix())
        {
            return;
        }
        List<System.Type> listTypes = GfxLogicBrige.Instance.GetHotfixTypes();
        for (int i = 0; i < listTypes.Count; i++)
        {
            Type st = listTypes[i];
            if (st.GetCustomAttributes(typeof(ProtoBuf.ProtoContractAttribute), false).Length <= 0)
                continue;
            string _typename = st.FullName;
            // Names without "/" are registered under "Shark." plus the short name; for example,
            // Msg_Pong becomes "Shark.Msg_Pong". Other types keep their FullName.
            if( !st.Name.Contains( "/" ) )
            {
                _typename = "Shark." + st.Name;
            }
                ProtoBuf.PType.RegisterType(_typename, st);
        }

        GfxLogicBrige.Instance.ResetAppDomin();
    }
}
