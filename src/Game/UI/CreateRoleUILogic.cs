/// <summary>The role creation panel of the role selection window; its logic is not in the hotfix beyond what the selection calls.</summary>
public class CreateRoleUILogic : ComponentBase
{
    // the voice of the job previewed on the creation (-1 none)
    public static int PreSoundId = -1;

    // the creation slot the player is on (GameManager.SelectRoleNum when it opened)
    public int CreateIndex { get; private set; } = -1;

    public bool IsInit
    {
        get { return IsInited; }
    }

    public override void Awake()
    {
        SetCreatePlayer();
    }

    public void SetCreatePlayer()
    {
        CreateIndex = GameManager.gameManager != null ? GameManager.gameManager.SelectRoleNum : -1;
    }

    public static void StopPreSound()
    {
        PreSoundId = -1;
    }
}
