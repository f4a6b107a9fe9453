namespace GameFramework.Source.Core.Log
{
    /// <summary>
    /// The resource framework's log, on the game's LogModule.
    /// </summary>
    public static class ABLog
    {
        public static void Error(string log)
        {
            LogModule.ErrorLog("[AssetBundle] " + log);
        }
    }
}
