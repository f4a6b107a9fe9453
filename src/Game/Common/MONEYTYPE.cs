/*
 * Numbers the money kinds as the server's money messages carry them, so each value must match the
 * server's and must not change.
 */
namespace Shark
{
    /// <summary>
    /// Money types of the server's money messages.
    /// </summary>
    public enum MONEYTYPE
    {
        MONEYTYPE_YUANBAO = 1,
        MONEYTYPE_BindYuanBao = 2,
        /// <summary>
        /// The values are not in declared order: INVALID is -1 and GOLD is 0, and GOLD is listed
        /// after it.
        /// </summary>
        MONEYTYPE_INVALID = -1,
        MONEYTYPE_GOLD = 0,
        MONEYTYPE_BindMoney = 3,
        MONEYTYPE_YINPIAO = 4,
        MONEYTYPE_VITALITY = 5,
        MONEYTYPE_YUQUAN = 6,
        MONEYTYPE_Ore = 7,
        MONEYTYPE_SoulPowerGold = 20,
        MONEYTYPE_SoulPowerWood = 21,
        MONEYTYPE_SoulPowerWater = 22,
        MONEYTYPE_SoulPowerFire = 23,
        MONEYTYPE_SoulPowerSoil = 24,
        MONEYTYPE_OldGodItemPoint = 30,
        MONEYTYPE_OldGodDiamondPoint = 31,
        MONEYTYPE_MaxVitality = 32,
    }
}
