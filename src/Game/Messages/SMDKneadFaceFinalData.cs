namespace Shark
{
    /// <summary>The final face-kneading result of a role.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDKneadFaceFinalData
    {
    }
}
