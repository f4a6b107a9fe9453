namespace Shark
{
    /// <summary>A dyed colour of one avatar part.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class AvatarColorInfo
    {
    }
}
