// Window class registered by UIManager; its own logic is not part of this hotfix.
public class MiniMapPanel : ComponentBase
{
    // Puts the destination of the running auto search on the mini map's path and tells the map to redraw.
    public void DrawPathPoint()
    {
        AutoSearchPoint vPoint = GameManager.gameManager.AutoSearch.EndPoint;
        PlayerData vData = GameManager.gameManager.PlayerDataPool;
        if (vPoint == null || vData == null)
        {
            return;
        }
        vData.MiniMapAutoPath.Clear();
        vData.MiniMapAutoPath.Add(vPoint.Position);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMiniMap);
    }
}
