namespace Games.UI
{
    /// <summary>The lines of WingPanel's property lists, in the order of the list's children.</summary>
    public enum WING_PROPERTY_STR
    {
        ATTACK_TYPE = 0,
        ATTACK_PERCENT,
        DEFENCE_PERCENT,
        SPEED,
        START_SPEED,
        MAX_POWER,
        AVATAR_EXP,
        MAX,
    }
}
