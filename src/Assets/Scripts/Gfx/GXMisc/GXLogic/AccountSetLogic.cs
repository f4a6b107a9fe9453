/*
 * Drives an account-settings panel. On Awake it binds its labels and buttons by fixed positions in
 * the attached attribute list, fills in the main player's head icon, level, name and server, and
 * registers for the switch-account success event, which is unregistered again on disable. Each
 * button handler plays a click sound and then hands off to the channel connector, the UI manager,
 * the network system or the clipboard. Logging out and a successful account switch take the same
 * exit path: cached UI is cleared and, after a short coroutine delay, the game returns to the
 * login flow. The suggestion box checks its input, sends a CG_Suggest message and resets itself.
 */
using Shark;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AccountSetLogic : ComponentBase
{
    UISprite m_HeadIcon;
    UILabel m_LevelLabel;
    UILabel m_NameLabel;
    UILabel m_ServerName;
    UILabel m_UserCenterPromptLbl;
    
    UILabel m_AccountID;
    GameObject m_SharePanel;
    GameObject m_SelectAccountBtn;
    UILabel m_SuggestionLabel;
    UIInput m_SuggestionInput;

    UIButton m_UserCenterBtn;
    UIButton m_SwitchAndBindBtn;
    /// <summary>
    /// Everything is bound by list position, so reordering the inspector lists silently rebinds
    /// fields and handlers. m_lstGameObj needs at least 10 entries and m_lstUIButton at least 15,
    /// or indexing throws.
    /// </summary>
    private void InitInspector()
    {
        AttributeList lstAttribute = GetAttrList();
        List<GameObject> lstGameObject = lstAttribute.m_lstGameObj;

        m_HeadIcon = lstGameObject[0].GetComponent<UISprite>();
        m_LevelLabel = lstGameObject[1].GetComponent<UILabel>();
        m_NameLabel = lstGameObject[2].GetComponent<UILabel>();
        m_ServerName = lstGameObject[3].GetComponent<UILabel>();
        m_SharePanel = lstGameObject[4];
        m_SelectAccountBtn = lstGameObject[5];
        m_SuggestionLabel = lstGameObject[6].GetComponent<UILabel>();
        m_SuggestionInput = lstGameObject[7].GetComponent<UIInput>();
        m_UserCenterPromptLbl = lstGameObject[8].GetComponent<UILabel>();
        m_AccountID = lstGameObject[9].GetComponent<UILabel>();

        // Button 4 opens the channel user center through ShowSharePanel. Buttons 6 and 7 share
        // SelectServerBtnOnClick, which only plays a sound.
        lstAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickSendBtn));
        lstAttribute.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseSharePanel));
        lstAttribute.m_lstUIButton[2].onClick.Add(new EventDelegate(ShareFriendBtnOnClick));
        lstAttribute.m_lstUIButton[3].onClick.Add(new EventDelegate(ShareQuanBtnOnClick));
        m_UserCenterBtn = lstAttribute.m_lstUIButton[4];
        m_UserCenterBtn.onClick.Add(new EventDelegate(ShowSharePanel));
        lstAttribute.m_lstUIButton[5].onClick.Add(new EventDelegate(NoticeBtnOnClick));
        lstAttribute.m_lstUIButton[6].onClick.Add(new EventDelegate(SelectServerBtnOnClick));
        lstAttribute.m_lstUIButton[7].onClick.Add(new EventDelegate(SelectServerBtnOnClick));
        lstAttribute.m_lstUIButton[8].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
        lstAttribute.m_lstUIButton[9].onClick.Add(new EventDelegate(CopyPlayerInfoBtnOnClick));
        m_SwitchAndBindBtn = lstAttribute.m_lstUIButton[10];
        m_SwitchAndBindBtn.onClick.Add(new EventDelegate(SwitchAndBindBtnOnClick));


        lstAttribute.m_lstUIButton[11].onClick.Add(new EventDelegate(FansBtnOnClick));
        lstAttribute.m_lstUIButton[12].onClick.Add(new EventDelegate(LineBtnOnClick));
        lstAttribute.m_lstUIButton[13].onClick.Add(new EventDelegate(QuestionBtnOnClick));
        lstAttribute.m_lstUIButton[14].onClick.Add(new EventDelegate(TransferBtnOnClick));

        GameObject fansBtn = lstAttribute.m_lstUIButton[11].gameObject;
        GameObject lineBtn = lstAttribute.m_lstUIButton[12].gameObject;
        GameObject qustionBtn = lstAttribute.m_lstUIButton[13].gameObject;

        if (GfxLogicBrige.Instance.IsTiShenFu())
        {
            if (EnvUtils.IsUNITY_IOS())
            {
                lstAttribute.m_lstUIButton[14].gameObject.SetActive(false);
            }
            else
            {
                lstAttribute.m_lstUIButton[14].gameObject.SetActive(true);
            }
        }
        else
        {
            lstAttribute.m_lstUIButton[14].gameObject.SetActive(true);
        }
        // The community buttons (fans and line) stay wired to handlers but are hidden here. The
        // question button is always shown.
        bool bShowCommunity = false;
        UIChecker.SetActive(fansBtn, bShowCommunity);
        UIChecker.SetActive(lineBtn, bShowCommunity);
        UIChecker.SetActive(qustionBtn, true);
        lstAttribute.m_lstUIButton[14].gameObject.SetActive(false);
        ChanConnector.GetChannelId();
        m_UserCenterBtn.gameObject.SetActive(true);
        m_UserCenterPromptLbl.text = StrDictionary.GetClientDictionaryString(2002118);
        // When there is no main player yet, the account ID label keeps whatever text it already
        // had.
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            m_AccountID.text = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
        }
    }

    /// <summary>
    /// InitInspector must run before InitPlayerInfo because the latter writes into the labels bound
    /// here. Calling OnEnable from Awake registers the switch-account handler as soon as the panel
    /// is created.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        InitPlayerInfo();
        OnEnable();
    }

    /// <summary>
    /// Paired with OnDisable, so SwitchAccountSuccess only receives the event while this component
    /// is enabled.
    /// </summary>
    public override void OnEnable()
    {
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxLogicBrige.GfxEventType.SwitchAccountSuccess, SwitchAccountSuccess);
    }

    public override void OnDisable()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxLogicBrige.GfxEventType.SwitchAccountSuccess, SwitchAccountSuccess);
    }

    void InitPlayerInfo()
    {
        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;

        // Head icon is chosen from sect and sex. The level is turned into text by concatenating it
        // with an empty string, e.g. 35 becomes "35".
        GameManager.Instance.SetHeadIcon(m_HeadIcon, attrData.MenPai, attrData.Sex);
        m_LevelLabel.text = attrData.Level + "";
        m_NameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_ServerName.text = GameManager.gameManager.LoginInfo.AccData.m_strServerName;
        SetSwitchAndBindBtn();
    }

    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
        UIManager.ShowUI(UIInfo.Notice, OnShowPlacardUIOver);
    }

    void OnShowPlacardUIOver(bool bSucc, object[] param)
    {
    }

    /// <summary>
    /// Leaves the share panel untouched. It starts a coroutine owned by this component, which calls
    /// ChanConnector.EnterUserCenter after half a second.
    /// </summary>
    public void ShowSharePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
        AddAndProcessCoroutine(ShowUserCenter());
    }
    IEnumerator ShowUserCenter()
    {
        yield return new WaitForSeconds(0.5f);
        ChanConnector.EnterUserCenter();
    }

    /// <summary>
    /// Hides the panel and plays the close sound only when the panel is active, so repeated clicks
    /// on a closed panel are silent.
    /// </summary>
    public void CloseSharePanel()
    {
        if (m_SharePanel.activeSelf)
        {
            m_SharePanel.SetActive(false);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_COMMON_32, 1.0f);
        }
    }

    /// <summary>
    /// Reads the string parameters of client config rows 17, 15 and 16, then plays the click sound.
    /// </summary>
    public void ShareFriendBtnOnClick()
    {
        string shareMsg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(17).StringParam;
        string webUrl = DataInstance<Tab_ClientConfig>.Instance.GetDataById(15).StringParam;
        string logoUrl = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16).StringParam;
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
    }

    /// <summary>
    /// Reads the same three config rows as ShareFriendBtnOnClick and plays the same click sound.
    /// </summary>
    public void ShareQuanBtnOnClick()
    {
        string shareMsg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(17).StringParam;
        string webUrl = DataInstance<Tab_ClientConfig>.Instance.GetDataById(15).StringParam;
        string logoUrl = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16).StringParam;
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
    }

    public void SelectRoleBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
    }

    public void SelectServerBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
    }

    /// <summary>
    /// Both branches clear cached UI and return to login after a delay. On iOS the channel logout
    /// is skipped when IsChangWeiIosByBundleId is true. The coroutine runs on
    /// StartCoroutineManager.inst, so the delay is not tied to this panel's lifetime even if
    /// clearing cached UI removes it.
    /// </summary>
    public void SelectAccountBtnOnClick()
    {
        if (EnvUtils.IsUNITY_IOS())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
            UIManager.ClearAllCacheUI();
            if (!ChanConnector.IsChangWeiIosByBundleId())
            {
                ChanConnector.StartLogout();
            }
            StartCoroutineManager.inst.StartCoroutine(BackToLogin());
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
            UIManager.ClearAllCacheUI();
            ChanConnector.StartLogout();
            StartCoroutineManager.inst.StartCoroutine(BackToLogin());
        }
    }

    /// <summary>
    /// Waits 0.3 seconds before GameManager.BackToLogin takes over.
    /// </summary>
    IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }
    void SwitchAndBindBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
        ChanConnector.ShowSwitchAndBindDialog();
    }
    /// <summary>
    /// Follows the same return path as SelectAccountBtnOnClick but makes no logout call, since the
    /// channel has already switched the account.
    /// </summary>
    void SwitchAccountSuccess()
    {
        UIManager.ClearAllCacheUI();
        StartCoroutineManager.inst.StartCoroutine(BackToLogin());
    }
    /// <summary>
    /// The resulting visibility does not depend on platform. The select-account button is always
    /// shown and the switch-and-bind button is always hidden.
    /// </summary>
    void SetSwitchAndBindBtn()
    {
        bool IsEnable = (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE());
        bool IsSwitchAccount = (!EnvUtils.IsUNITY_IOS() && !EnvUtils.IsUnity_Editor());
        UIChecker.SetActive(m_SelectAccountBtn, true);
        UIChecker.SetActive(m_SwitchAndBindBtn.gameObject, false);
    }

    /// <summary>
    /// Empty or null input shows tip 2002075. Anything over 50 characters shows tip 2002078, so 50
    /// is accepted and 51 rejected. Length counts UTF-16 code units, so some emoji count as two.
    /// </summary>
    public void OnClickSendBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
        if (string.IsNullOrEmpty(m_SuggestionInput.value))
        {
            MessageTipManager.ShowTips(2002075);
            return;
        }
        if (m_SuggestionInput.value.Length > 50)
        {
            MessageTipManager.ShowTips(2002078);
            return;
        }

        CG_Suggest data = new CG_Suggest();
        data.PlatformId = ChanConnector.GetPlatformEnName();
        data.PlatformName = ChanConnector.GetPlatformCnName();
        data.ChannelId = ChanConnector.GetChannelId();
        data.ChannelName = ChanConnector.GetChannelName();
        data.DeviceId = SystemInfo.deviceUniqueIdentifier;
        data.DeviceName = SystemInfo.deviceModel;
        // Every branch overwrites the SystemInfo values, so the message carries a fixed code and
        // name per runtime platform: "3" for Android, "4" for iPhone, "5" for anything else,
        // including the editor.
        if (Application.platform == RuntimePlatform.Android)
        {
            data.DeviceId = "3";
            data.DeviceName = "android device";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            data.DeviceId = "4";
            data.DeviceName = "iOS device";
        }
        else
        {
            data.DeviceId = "5";
            data.DeviceName = "other device";
        }
        data.Suggestion = m_SuggestionInput.value;
        // The input is reset and the success tip 2002080 is shown right after sending, without
        // waiting for any server reply.
        NetworkSystem.Instance.SendMessage(data);
        m_SuggestionLabel.text = StrDictionary.GetClientDictionaryString(2002087);
        m_SuggestionInput.value = null;
        MessageTipManager.ShowTips(2002080);
    }
    /// <summary>
    /// Copies dictionary string 2002043, formatted with role name, GUID and server name, then shows
    /// tip 60015. Nothing happens without a main player.
    /// </summary>
    public void CopyPlayerInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_BTN_CLICK, 1.0f);
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            PushNotificationConnector.CopyTextToClipboard(StrDictionary.GetClientDictionaryString(2002043, Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName, Singleton<ObjManager>.Instance.MainPlayer.GUID, GameManager.gameManager.LoginInfo.AccData.m_strServerName));
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60015));
        }
    }
    /// <summary>
    /// Uses the common sound rather than the button click sound, like the other external-link
    /// handlers below.
    /// </summary>
    void FansBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_COMMON_32, 1.0f);
        ChanConnector.OpenFBFanGroup();
    }
    void LineBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_COMMON_32, 1.0f);
        ChanConnector.OpenLineComunity();
    }
    /// <summary>
    /// Opens a fixed external feedback form in the system browser.
    /// </summary>
    void QuestionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_COMMON_32, 1.0f);
        Application.OpenURL("https://docs.google.com/forms/d/e/FEEDBACK_FORM_ID/viewform?usp=sf_link");
    }

    /// <summary>
    /// Passes the role GUID and level to the channel transfer dialog as strings. The level here
    /// comes from MainPlayerBaseAttr, not from the AttrData used for the level label.
    /// </summary>
    void TransferBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EC_Common_Table_Index.PUB_COMMON_32, 1.0f);
        string roleId = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
        string roleLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level.ToString();
        ChanConnector.ShowTransferCustomDialog(roleId, roleLevel);
    }
}
