/*
 * A popup that counts down from 30 seconds and then, or when its go button is pressed, paths the
 * main player to a configured idle-combat spot and starts auto combat on arrival. Awake wires the
 * widgets, registers for Event_InitTempCobat and starts a per-frame update. That event runs
 * InitTip, which fills the text and the option state. Update drives the button label and the
 * automatic trigger. Every exit path (go, cancel, close) writes the option choice into
 * PlayerPreferenceData.AutoCombatWhenAFK before closing the UI.
 */
using UnityEngine;
using DPFCommon;
using SprotoType;
using System.Collections.Generic;
using Shark;
using UnityEngine.Rendering;


public class ConfirmPayLogic : ComponentBase
{
    /// <summary>
    /// Copy of m_fCountDonwTime read by SetOKLabelTxt; Update reassigns it every frame from
    /// m_fCountDonwTime.
    /// </summary>
    private float m_fCountDown = 30;
    private int m_nCountDownDicID = -1;
    /// <summary>
    /// Remaining time in seconds, reduced by Time.deltaTime on each frame.
    /// </summary>
    private float m_fCountDonwTime = 30;

    public float CountDown
    {
        get { return m_fCountDown; }
        set { m_fCountDown = value; }
    }

    private GameObject m_CloseBtn;

    private UILabel m_labelText;

    private GameObject m_OKButton;
    private GameObject m_CancelButton;

    private UILabel m_OKLabel;

    private GameObject m_Option;
    private GameObject m_OptionIcon;
    private UILabel m_OptionLabel;
    private GameObject m_CancelBtn;

    /// <summary>
    /// Option toggle state, false until clicked; true means AutoCombatWhenAFK is stored as false.
    /// </summary>
    private bool m_OptionEnable;

    /// <summary>
    /// Depth base used by InitLayer; at -1 InitLayer leaves panel depths alone.
    /// </summary>
    private int Layer = -1;

    public override void Awake()
    {
        // Must run first, because InitTip and the click handlers use the fields it fills.
        InitAttrList();
        // Called directly so the event is also registered from Awake.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Last whole-second value written to the label, so the label is rebuilt only when the integer
    /// part changes: 29.98 to 29.01 keeps it, 28.99 updates it.
    /// </summary>
    private int nTime1 = -1;

    public override void Update()
    {
        m_fCountDonwTime -= Time.deltaTime;
        m_fCountDown = m_fCountDonwTime;

        if (nTime1 != (int)m_fCountDown)
        {
            nTime1 = (int)m_fCountDown;
            SetOKLabelTxt();
        }
        if (m_fCountDonwTime <= 0)
        {
            // Once time reaches zero, the same go action a click would run is taken.
            OnGoToBtnClick();
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitTempCobat, InitTip);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitTempCobat, InitTip);
    }

    public void InitTip()
    {
        InitLayer();
        InitLabel();
        m_CloseBtn.SetActive(true);
        InitOption();
        SetOKLabelTxt();
    }

    public void InitAttrList()
    {
        // The AttributeList order is fixed: objects 0–7 and buttons 0–3 must match these indexes
        // or the wrong widget gets each role.
        AttributeList alist = transform.GetComponent<AttributeList>();
        List<GameObject> GameObjlist = alist.m_lstGameObj ;

        m_CloseBtn = GameObjlist[0];

        m_OKButton = GameObjlist[1];
        m_CancelButton = GameObjlist[2];
        m_Option = GameObjlist[3];

        m_OptionIcon = GameObjlist[4];
        m_labelText = GameObjlist[5].GetComponent<UILabel>();
        m_OKLabel = GameObjlist[6].GetComponent<UILabel>();
        m_OptionLabel = GameObjlist[7].GetComponent<UILabel>();

        // Button 0 closes, 1 toggles the option, 2 cancels and 3 starts the trip.
        alist.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        alist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnMessageBoxOptionClick));
        alist.m_lstUIButton[2].onClick.Add(new EventDelegate(CancelBtnOnClick));
        alist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnGoToBtnClick));
    }

    private void InitOption()
    {
        m_Option.gameObject.SetActive(true);
        // The icon shows the current toggle state, which is kept between InitTip calls on the same
        // component.
        m_OptionIcon.gameObject.SetActive(m_OptionEnable);
    }

    private void InitLabel()
    {
        // With no matching idle scene configured, the text and buttons are left untouched.
        if (MiniMapData.GetPerfectGuaJiSceneId() == -1)
        {
            LogModule.DebugLog("沒有配置跟玩家戰鬥力匹配的掛機怪");
            return;
        }

        // Format arguments for the message are the player's PMDefence value, the scene name and
        // the minimap entry name.
        string budui = GameManager.gameManager.PlayerDataPool.AttrData.PMDefence.ToString();
        string guaiwuName = DataInstance<Tab_SceneClass>.Instance.GetDataById(MiniMapData.GetPerfectGuaJiSceneId()).Name;
        string mapName = MiniMapData.GetPerfectGuaJiMiniMapData().Name;

        m_OptionLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11415);
        m_labelText.text = StrDictionary.GetClientDictionaryString(1660000, budui, guaiwuName, mapName);
        m_OKButton.SetActive(true);
        m_CancelButton.SetActive(true);
    }

    private void InitLayer()
    {
        if (Layer != -1)
        {
            List<UIPanel> list = new List<UIPanel>();
            UIPanel rootPanel = gameObject.GetComponent<UIPanel>();
            if (rootPanel != null)
            {
                list.Add(rootPanel);
            }
            Utils.GetComponentInChilds(transform, list);

            UIPathData uIPathData = UIPathData.GetUIPathData(gameObject.name);
            if (uIPathData != null)
            {
                var deltaLayer = uIPathData.nLayer;
                for (int i = 0; i < list.Count; i++)
                {
                    UIPanel panel = list[i];
                    // Rebases each panel from its configured layer onto Layer: with Layer 100,
                    // nLayer 50 and depth 55, the panel ends at 105.
                    panel.depth = Layer + panel.depth - deltaLayer;
                }
            }
        }
    }

    private void SetOKLabelTxt()
    {
        string btnLabel = StrDictionary.GetClientDictionaryString_WithNameSex(1668000);
        // Truncates the remaining time, so 29.7 seconds shows as (29).
        m_OKLabel.text = string.Format("{0}({1})", btnLabel, (int)CountDown);
    }

    public void OnMessageBoxOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Only flips the option; the stored preference is written when the popup exits.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }

    public void OnGoToBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        Tab_MiniMap minimapData = MiniMapData.GetPerfectGuaJiMiniMapData();

        MiniMapPanel miniMapPanel = Singleton<MiniMapPanel>.Instance;
        MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;

        // Without a minimap entry there is no target, so the popup just closes.
        if (minimapData == null)
        {
            UIManager.CloseUI(428);
            return;
        }

        // 如果m_Scene =-1 则使用当前场景，否则使用配置场景
        if (minimapData.Scene == -1)
        {
            GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
        }
        else
        {
            GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = minimapData.Scene;
        }
        // The target is the matched scene id plus the position from the minimap row.
        var searchPoint = new AutoSearchPoint(MiniMapData.GetPerfectGuaJiSceneId(), new Vector3(minimapData.PosX, minimapData.PosY, minimapData.PosZ));
        // A ticked option turns auto combat when AFK off.
        PlayerPreferenceData.AutoCombatWhenAFK = !m_OptionEnable;
        // OnAutoSearchEnd_GuaJi is the arrival callback; the path is drawn on the minimap only if
        // BuildPath reports that it started.
        bool hasStart = GameManager.gameManager.AutoSearch.BuildPath(searchPoint, true, true, 0, OnAutoSearchEnd_GuaJi, new object[2]);
        if (hasStart)
        {
            miniMapPanel.DrawPathPoint();
        }
        // Closes whether or not the path started.
        UIManager.CloseUI(428);

    }

    private void OnAutoSearchEnd_GuaJi(params object[] objects)
    {
        // Runs when the auto search ends and puts the main player into auto combat.
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    public void CancelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Cancel keeps the option choice but does not travel.
        PlayerPreferenceData.AutoCombatWhenAFK = !m_OptionEnable;
        UIManager.CloseUI(428);
    }
    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        PlayerPreferenceData.AutoCombatWhenAFK = !m_OptionEnable;
        UIManager.CloseUI(428);
    }
}
