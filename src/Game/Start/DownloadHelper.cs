using System;

namespace DPFCommon
{
    /// <summary>
    /// Helpers for the downloads of the start.
    /// </summary>
    public static class DownloadHelper
    {
        // a query with the current time, so that no cache answers with an old copy
        public static string AddTimestampToUrl(string url)
        {
            return url + (url.Contains("?") ? "&" : "?") + "t=" + DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
