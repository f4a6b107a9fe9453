/// <summary>Why the server sends a player data sync: the whole data at login, or a change.</summary>
public static class SyncCode
{
    public const int InitPlayerData = 0;
    public const int Update = 1;
}
