/// <summary>
/// Ids (Tab_Sounds) of the sounds the game plays on its own events.
/// </summary>
public static class SoundDefine
{
    public const int SOUND_EVENT_CHANGEUIPANLE = 22001;
}
