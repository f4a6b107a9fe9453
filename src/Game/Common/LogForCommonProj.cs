using System;

namespace common
{
    /// <summary>
    /// Where the common (client and server) code writes its log.
    /// </summary>
    public static class LogForCommonProj
    {
        public static Action<string> Output { get; private set; }

        public static void SetOutput(Action<string> output)
        {
            Output = output;
        }
    }
}
