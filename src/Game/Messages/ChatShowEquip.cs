namespace Shark
{
    /// <summary>An equipment piece shown with a player's profile.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class ChatShowEquip
    {
    }
}
