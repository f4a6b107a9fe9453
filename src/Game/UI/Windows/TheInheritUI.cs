// Window class registered by UIManager; its own logic is not part of this hotfix.
public class TheInheritUI : ComponentBase
{
    /// <summary>The achievement's data from the player's pool, null when the server has sent none.</summary>
    public static Shark.SMDAchievementUnitData GetTheInheritAchievement(int nAchievementId)
    {
        return GameManager.gameManager.PlayerDataPool.HonorData.GetAchievement(nAchievementId);
    }
}
