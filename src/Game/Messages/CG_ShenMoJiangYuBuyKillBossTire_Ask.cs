namespace Shark
{
    /// <summary>Buys one more ShenMoJiangYu boss kill.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2508)]
    public class CG_ShenMoJiangYuBuyKillBossTire_Ask
    {
    }
}
