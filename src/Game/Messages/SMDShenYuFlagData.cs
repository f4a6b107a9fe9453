namespace Shark
{
    /// <summary>One capture flag of the ShenYu battlefield.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDShenYuFlagData
    {

    }
}
