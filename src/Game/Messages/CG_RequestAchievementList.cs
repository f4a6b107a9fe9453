namespace Shark
{
    /// <summary>Asks the server for every achievement's progress and status.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2509)]
    public class CG_RequestAchievementList
    {
    }
}
