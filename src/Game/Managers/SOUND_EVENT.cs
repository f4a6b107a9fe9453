namespace Games.EffectManager
{
    /// <summary>Ids (Tab_Sounds) of the sound effects the panels play.</summary>
    public static class SOUND_EVENT
    {
        public const int SOUND_PopUI_Open = 22001;
        public const int SOUND_PopUI_Close = 22002;
        public const int SOUND_OnClick = 22003;
        public const int SOUND_OnToggle = 22004;
        public const int SOUND_OnItemClick = 22021;
        public const int SOUND_WingBreak = 22030;
    }
}
