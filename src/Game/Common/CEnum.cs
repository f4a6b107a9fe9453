/// <summary>The XingYu star-craft constants the server and client share.</summary>
public static class CEnum
{
    /// <summary>
    /// These values are shared with the server, so each number must match the server's and must not
    /// be renumbered.
    /// </summary>
    public enum EStarCraftStarType
    {
        EstarCraftStarType_Normal = 0,
        EstarCraftStarType_Star = 1,
    }

    public enum EStarCraftStarRewardStatus
    {
        ERewardState_NoGetReward = 0,
        ERewardState_GetReward = 1,
        ERewardState_HaveGetReward = 2,
    }

    public enum EMopUpType
    {
        EMopUpType_CopyScene = 0,
        EMopUpType_StarCraft = 1,
    }

    public enum EStarCraftRewardType
    {
        /// <summary>
        /// Reward types start at 1, so no named reward type has the value 0.
        /// </summary>
        EStarCraftRewardType_Order = 1,
        EStarCraftRewardType_MenPiao = 2,
        EStarCraftRewardType_Mission = 3,
    }
}
