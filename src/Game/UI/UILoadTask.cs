/// <summary>
/// The load of a window's prefab for UIManager.ShowUI: the prefab path, its UIPathData and what to call once it is open.
/// The start sets _actExecute (ResourceLoadDel.OnLoadUI), which loads the prefab and hands it to UIManager.DoAddUI.
/// </summary>
public class UILoadTask : LoadTask
{
    public delegate void OnOpenUIDelegate(bool bSuccess, object[] param);
    public delegate void OnLoadUIItemDelegate(UnityEngine.GameObject resItem, object param);

    public static System.Action<UILoadTask> _actExecute;

    public string m_strPath;
    public UIPathData m_PathData;
    public OnOpenUIDelegate m_delOpenUI;
    public object[] m_Param;

    static UILoadTask()
    {
        UIPlaceholder.Install();
    }

    public UILoadTask(string strPath, UIPathData pathData, OnOpenUIDelegate delOpenUI, object[] param)
    {
        m_strPath = strPath;
        m_PathData = pathData;
        m_delOpenUI = delOpenUI;
        m_Param = param;
    }

    public override void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(this);
        }
        else
        {
            ResourceLoadDel.OnLoadUI(this);
        }
    }
}
