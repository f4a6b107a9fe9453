using System.Collections.Generic;
using Shark;

/// <summary>
/// How a window is opened: its prefab path and name, its layer type and depth, blur, animation and caching, built from
/// its Tab_UIInfo row (UIType numbering as the data's header says). An id without a row gives a path data that opens
/// in no scene and on no layer, so that ShowUI of it fails quietly.
/// </summary>
public class UIPathData
{
    public enum UIType
    {
        TYPE_BASE = 0,
        TYPE_POP = 1,
        TYPE_STORY = 2,
        TYPE_TIP = 3,
        TYPE_MENUPOP = 4,
        TYPE_MESSAGE = 5,
        TYPE_DEATH = 6,
        TYPE_TOP = 7,
    }

    // NGUI sorting layer of each UIType
    public static readonly string[] LayerName = { "BaseUI", "PopUI", "StoryUI", "TipUI", "MenuPopUI", "MessageUI", "DeathUI", "TopUI" };

    public static Dictionary<string, UIPathData> m_DicUIName = new Dictionary<string, UIPathData>();
    private static readonly Dictionary<int, UIPathData> s_DicUIId = new Dictionary<int, UIPathData>();

    public int id;
    public string path;
    public string name;
    public UIType uiType;
    public int nLayer;
    public bool isShowBlurBg;
    public int nAnimationType;
    public bool IsShowJuHua;
    public bool bFullPanel;
    public bool isDestroyOnUnload = true;
    public Tab_UIInfo uiInfo;
    private readonly bool m_HasRow;

    private UIPathData(Tab_UIInfo info, bool hasRow)
    {
        m_HasRow = hasRow;
        uiInfo = info;
        id = info.Id;
        path = info.Path;
        name = path.Substring(path.LastIndexOf('/') + 1);
        uiType = (UIType)info.Type;
        nLayer = info.Layer;
        isShowBlurBg = info.BlurBg;
        nAnimationType = info.AnimationType;
        IsShowJuHua = info.IsShowJuHua;
        // a pop window without a blurred background covers the whole screen: the scene camera can rest
        bFullPanel = uiType == UIType.TYPE_POP && !isShowBlurBg;
    }

    // The scene in which the window is not shown; a window without a row is shown in none.
    public int NoShowSceneId
    {
        get { return m_HasRow ? -1 : GameManager.gameManager.RunningScene; }
    }

    public static UIPathData GetUIPathData(int nId)
    {
        UIPathData data;
        if (s_DicUIId.TryGetValue(nId, out data))
        {
            return data;
        }
        Tab_UIInfo info = DataInstance<Tab_UIInfo>.Instance.GetDataById(nId);
        if (info == null)
        {
            Tab_UIInfo missing = new Tab_UIInfo();
            missing.Load(nId + "\t\t-1\t-1\t0\t-1\t0\t");
            return new UIPathData(missing, false);
        }
        return Add(info);
    }

    public static UIPathData GetUIPathData(string name)
    {
        UIPathData data;
        if (!string.IsNullOrEmpty(name) && !m_DicUIName.TryGetValue(name, out data))
        {
            foreach (Tab_UIInfo info in DataInstance<Tab_UIInfo>.Instance.ListData)
            {
                if (!s_DicUIId.ContainsKey(info.Id))
                {
                    Add(info);
                }
            }
        }
        return !string.IsNullOrEmpty(name) && m_DicUIName.TryGetValue(name, out data) ? data : null;
    }

    private static UIPathData Add(Tab_UIInfo info)
    {
        UIPathData data = new UIPathData(info, true);
        s_DicUIId[data.id] = data;
        m_DicUIName[data.name] = data;
        return data;
    }
}
