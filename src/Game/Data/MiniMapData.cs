using Shark;

/// <summary>
/// The mini map's state (the scene it shows) and the AFK spots of Tab_MiniMap: the best one is the spot with the
/// highest defence requirement (GuaJiPMDefence, -1 for a row that is no spot) the main player meets.
/// </summary>
public class MiniMapData
{
    public int SceneId = -1;

    public static Tab_MiniMap GetPerfectGuaJiMiniMapData()
    {
        int nDefence = GameManager.gameManager.PlayerDataPool.AttrData.PMDefence;
        Tab_MiniMap best = null;
        foreach (Tab_MiniMap row in DataInstance<Tab_MiniMap>.Instance.ListData)
        {
            if (row.GuaJiPMDefence >= 0 && row.GuaJiPMDefence <= nDefence && (best == null || row.GuaJiPMDefence > best.GuaJiPMDefence))
            {
                best = row;
            }
        }
        return best;
    }

    // the scene of the best spot (the running scene for a spot of any scene), -1 when none fits
    public static int GetPerfectGuaJiSceneId()
    {
        Tab_MiniMap best = GetPerfectGuaJiMiniMapData();
        if (best == null)
        {
            return -1;
        }
        return best.Scene == -1 ? GameManager.gameManager.RunningScene : best.Scene;
    }
}
