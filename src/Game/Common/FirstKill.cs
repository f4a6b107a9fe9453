/// <summary>The server-opening window's extra tabs beside the ranking tabs 1..10, and the recharge gift's rule.</summary>
public class FirstKill
{
    public enum KaiFuActivityType
    {
        KAIFU_BOSS_FIRST_KILL = 0,
        KAIFU_GETTASKPOINT = 1,
        KAIFU_RECHARGEGIFT = 11,
    }

    public enum RechargeGift
    {
        LEVEL = 40,
    }
}
