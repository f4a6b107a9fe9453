namespace Shark
{
    /// <summary>Claims the extra reward of the growth funds.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2804)]
    public class CG_ChengZhangLibaoAdd_Ask
    {
    }
}
