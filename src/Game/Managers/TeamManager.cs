/// <summary>The team: the leader's call to enter a copy scene and the member's answer.</summary>
public class TeamManager
{
    /// <summary>Closing the call window (220) answers no.</summary>
    public bool AutoRefuseGotoCopyScene { get; set; }

    /// <summary>The copy scene the leader calls to, -1 when no call waits.</summary>
    public int AskGoToCopySceneId { get; set; }

    /// <summary>The last answer given to a call.</summary>
    public bool LastGoToCopySceneAnswer { get; private set; }

    public TeamManager()
    {
        AskGoToCopySceneId = -1;
    }

    public void ReturnGoToCopyScene(bool bAgree)
    {
        LastGoToCopySceneAnswer = bAgree;
        AskGoToCopySceneId = -1;
        AutoRefuseGotoCopyScene = false;
    }
}
