namespace common
{
    /// <summary>
    /// State shared with the common (client and server) code.
    /// </summary>
    public class GlobalVariables
    {
        private static readonly GlobalVariables s_Instance = new GlobalVariables();

        public static GlobalVariables Instance
        {
            get { return s_Instance; }
        }

        /// <summary>True on the client: data are only shown, not processed again.</summary>
        public bool IsClient { get; set; }
    }
}
