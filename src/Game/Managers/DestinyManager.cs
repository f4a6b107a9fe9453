/// <summary>The destiny scales (window 506); its opening movie plays the first time the window opens in a session.</summary>
public class DestinyManager
{
    private bool m_bMovPlayed;

    public bool IsPlayingMov { get; set; }

    public void CheckPlayMov()
    {
        if (m_bMovPlayed)
        {
            return;
        }
        m_bMovPlayed = true;
        IsPlayingMov = true;
    }

    private readonly System.Collections.Generic.HashSet<int> m_DestinyCopyScenes = new System.Collections.Generic.HashSet<int>();

    // the scenes of the destiny copy, told by the destiny data when it opens them
    public void AddDestinyCopyScene(int nSceneId)
    {
        m_DestinyCopyScenes.Add(nSceneId);
    }

    public bool IsDestinyCopyScene(int nSceneId)
    {
        return m_DestinyCopyScenes.Contains(nSceneId);
    }
}
