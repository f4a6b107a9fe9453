// Window class registered by UIManager; its own logic is not part of this hotfix.
// Its static API opens the message box: title in label 0, text in label 1, notice in label 2, OK on button 0
// (its text in label 3), Cancel on button 1 (its text in label 4).
public class MessageBoxLogic : ComponentBase
{
    /// <summary>
    /// OK callbacks take either no argument or, in the OKParam form, the box's Param; Cancel takes
    /// none.
    /// </summary>
    public delegate void OnOKClick();
    public delegate void OnOKClickParam(object param);
    public delegate void OnCancelClick();

    /// <summary>
    /// One open request: texts, callbacks and the window id; Refresh paints it and the click
    /// handlers act on it.
    /// </summary>
    private class Box
    {
        public string Text;
        public string Title;
        public string Notice;
        public string OKText;
        public string CancelText;
        public OnOKClick OK;
        public OnOKClickParam OKParam;
        public object Param;
        public OnCancelClick Cancel;
        public OnOKClick OnClose;
        /// <summary>
        /// By default a click closes the box before its callback runs; false keeps it open after
        /// the click.
        /// </summary>
        public bool CloseOnClick = true;
        /// <summary>
        /// Only OpenOKBox clears this, and Refresh then hides button 1.
        /// </summary>
        public bool HasCancel = true;
        public int UIId = UIInfo.MessageBox;
    }

    /// <summary>
    /// The request shown now; each Open replaces it, so clicks and count-downs of an earlier box no
    /// longer reach that box.
    /// </summary>
    private static Box s_Box;
    private static MessageBoxLogic s_Instance;

    private AttributeList m_AttrList;
    /// <summary>
    /// Label texts read in Awake, used whenever a box gives no OK or Cancel text.
    /// </summary>
    private string m_DefaultOKText;
    private string m_DefaultCancelText;

    public static void OpenOKBox(string text, string strOK = null, OnOKClick okFun = null, NGUIText.Alignment alignment = NGUIText.Alignment.Center, string title = null)
    {
        Open(new Box { Text = text, Title = title, OKText = strOK, OK = okFun, HasCancel = false });
    }

    public static void OpenOKCancelBox(string text, string title, OnOKClick okFun = null, OnCancelClick cancelFun = null, NGUIText.Alignment alignment = NGUIText.Alignment.Center)
    {
        Open(new Box { Text = text, Title = title, OK = okFun, Cancel = cancelFun });
    }

    // OK hands param to okFun.
    public static void OpenOKCancelBox(string text, string title, OnOKClickParam okFun, OnCancelClick cancelFun, object param)
    {
        Open(new Box { Text = text, Title = title, OKParam = okFun, Cancel = cancelFun, Param = param });
    }

    // The full box: whether a click closes it, the param of okFun, the button texts, a notice line, what runs when it
    // closes, what runs once it is open and the window to use (-1: the message box). The count-downs (-1: none) close it by itself.
    public static void OpenOKCancelBox(string text, string title, OnOKClickParam okFun, OnCancelClick cancelFun, bool bCloseOnClick, object param,
        NGUIText.Alignment alignment, int nOKCountDown, int nCancelCountDown, string strOK, string strCancel, string strNotice,
        OnOKClick delOnClose, UILoadTask.OnOpenUIDelegate delOnOpen, int nUIId)
    {
        Box box = new Box
        {
            Text = text, Title = title, OKParam = okFun, Cancel = cancelFun, CloseOnClick = bCloseOnClick, Param = param,
            OKText = strOK, CancelText = strCancel, Notice = strNotice, OnClose = delOnClose, UIId = nUIId >= 0 ? nUIId : UIInfo.MessageBox,
        };
        Open(box, delOnOpen);
        // Zero and negative count-downs start no timer.
        if (nOKCountDown > 0)
        {
            // The timer clicks OK only while this box is still current; a box closed or replaced
            // meanwhile is left alone.
            TimerManager.Inst.CreateTimer(nOKCountDown, 0f, 1, false, delegate { if (s_Box == box) { ClickOK(); } }, null, null, null);
        }
        if (nCancelCountDown > 0)
        {
            TimerManager.Inst.CreateTimer(nCancelCountDown, 0f, 1, false, delegate { if (s_Box == box) { ClickCancel(); } }, null, null, null);
        }
    }

    public static void OpenOptionOkCancelBox(string title, string content, OnOKClickParam okFun, OnCancelClick cancelFun, string strOK, NGUIText.Alignment alignment)
    {
        Open(new Box { Text = content, Title = title, OKParam = okFun, Cancel = cancelFun, OKText = strOK });
    }

    // Asks to confirm spending nCost yuanbao (-1: the cost is not shown).
    public static void OpenCostYuanBaoOKCancelBox(OnOKClick okFun, int nCost)
    {
        // A cost of 50 shows "50" in the notice; any negative cost leaves the notice empty. No
        // Cancel callback is set, yet the Cancel button still shows.
        Open(new Box { OK = okFun, Notice = nCost >= 0 ? nCost.ToString() : null });
    }

    public static void CloseBox()
    {
        Box box = s_Box;
        // Clearing s_Box before closing the window and calling OnClose makes a second CloseBox, or
        // a click during OnClose, find no box and do nothing.
        s_Box = null;
        if (box == null)
        {
            return;
        }
        UIManager.CloseUI(box.UIId);
        if (box.OnClose != null)
        {
            box.OnClose();
        }
    }

    public override void Awake()
    {
        s_Instance = this;
        m_AttrList = GetAttrList();
        if (m_AttrList != null)
        {
            m_DefaultOKText = m_AttrList.m_lstLabel[3].text;
            m_DefaultCancelText = m_AttrList.m_lstLabel[4].text;
            m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ClickOK));
            m_AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(ClickCancel));
        }
        // On first open this paints the box that Open stored before ShowUI created the window.
        Refresh();
    }

    public override void OnDestroy()
    {
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    private static void Open(Box box, UILoadTask.OnOpenUIDelegate delOnOpen = null)
    {
        s_Box = box;
        // A window already shown is repainted in place and delOnOpen is called at once; otherwise
        // ShowUI opens the box's window and Awake paints it.
        if (s_Instance != null && s_Instance.gameObject != null && s_Instance.gameObject.activeInHierarchy)
        {
            s_Instance.Refresh();
            if (delOnOpen != null)
            {
                delOnOpen(true, null);
            }
            return;
        }
        UIManager.ShowUI(box.UIId, delOnOpen);
    }

    private void Refresh()
    {
        Box box = s_Box;
        if (box == null || m_AttrList == null)
        {
            return;
        }
        m_AttrList.m_lstLabel[0].text = box.Title;
        m_AttrList.m_lstLabel[1].text = box.Text;
        m_AttrList.m_lstLabel[2].text = box.Notice;
        // A null text falls back to the default read in Awake.
        m_AttrList.m_lstLabel[3].text = box.OKText ?? m_DefaultOKText;
        m_AttrList.m_lstLabel[4].text = box.CancelText ?? m_DefaultCancelText;
        m_AttrList.m_lstUIButton[1].gameObject.SetActive(box.HasCancel);
    }

    private static void ClickOK()
    {
        // The box is held locally, so its callbacks still run after CloseBox has cleared s_Box,
        // and a box opened by a callback is not closed by this click.
        Box box = s_Box;
        if (box == null)
        {
            return;
        }
        if (box.CloseOnClick)
        {
            CloseBox();
        }
        if (box.OK != null)
        {
            box.OK();
        }
        // OK and OKParam both run if both are set; each opener here sets only one.
        if (box.OKParam != null)
        {
            box.OKParam(box.Param);
        }
    }

    private static void ClickCancel()
    {
        Box box = s_Box;
        if (box == null)
        {
            return;
        }
        // As in ClickOK, closing comes before the callback, and a box with CloseOnClick false
        // stays open and current.
        if (box.CloseOnClick)
        {
            CloseBox();
        }
        if (box.Cancel != null)
        {
            box.Cancel();
        }
    }
}
