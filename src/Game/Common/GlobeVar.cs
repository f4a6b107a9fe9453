namespace Games.GlobeDefine
{
    /// <summary>
    /// Global switches of the client.
    /// </summary>
    public static class GlobeVar
    {
        /// <summary>Whether GameManager.InitGame still has to build the game-wide managers.</summary>
        public static bool s_FirstInitGame = true;
    }
}
