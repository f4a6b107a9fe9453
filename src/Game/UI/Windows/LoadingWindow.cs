using System.Collections;
using Games.GlobeDefine;

// Window class registered by UIManager; its own logic is not part of this hotfix.
public class LoadingWindow : ComponentBase
{
    // the next loading is the first after the role selection
    public static bool IsFirst;

    // Loads a scene behind the loading window: the next frame the scene changes and runs, its load end is handled and the window closes;
    // the login scene shows the login window, any other the main HUD.
    public static void LoadScene(GameDefine_Globe.SCENE_DEFINE scene)
    {
        UIManager.ShowUI(UIInfo.LoadingWindow);
        IEnumerator load = Load((int)scene);
        if (StartCoroutineManager.inst != null)
        {
            StartCoroutineManager.inst.StartCoroutine(load);
            return;
        }
        while (load.MoveNext())
        {
        }
    }

    private static IEnumerator Load(int nSceneId)
    {
        yield return null;
        UIManager.Instance().OnChangeScene();
        GameManager.gameManager.RunningScene = nSceneId;
        GameManager.gameManager.PlayerDataPool.CurSceneClassId = nSceneId;
        GameManager.gameManager.OnSceneLoadEnd();
        UIManager.CloseUI(UIInfo.LoadingWindow);
        if (nSceneId == (int)GameDefine_Globe.SCENE_ID.SCENEID_LOGIN)
        {
            UIManager.ShowUI(UIInfo.LoginUI);
        }
        else
        {
            UIManager.ShowUI(28); // the main HUD, NewMainUI
        }
    }
}
