// Stand-in for UnityEngine.Networking.UnityWebRequest (Unity engine): GET of a file:// URL or an http URL on this machine, through the framework's File and HttpClient; other hosts are not reachable.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient();

        public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4 }

        bool m_Done;

        public UnityWebRequest(string url) { this.url = url; downloadHandler = new DownloadHandlerBuffer(); }

        public string url { get; set; }
        public string method { get; set; } = "GET";
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public Result result { get; private set; } = Result.InProgress;
        public bool isDone { get { return m_Done; } }
        public bool isNetworkError { get { return result == Result.ConnectionError; } }
        public bool isHttpError { get { return result == Result.ProtocolError; } }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri); }

        // The request is answered at once (a local file or this machine), so a run is the same each time; the waiting coroutine goes on next frame.
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation(this);
            try { Fetch(); }
            catch (Exception e) { Fail(Result.ConnectionError, e.Message); }
            m_Done = true;
            op.MarkDone();
            return op;
        }

        /// <summary>
        /// Fetch ignores the method property and always sends GET, unlike Unity, which sends the
        /// verb set there.
        /// </summary>
        void Fetch()
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) uri = new Uri(Path.GetFullPath(url));
            if (uri.IsFile)
            {
                string p = uri.LocalPath;
                if (!File.Exists(p)) { Fail(Result.ConnectionError, "Cannot connect to destination host"); return; }
                downloadHandler.SetData(File.ReadAllBytes(p));
                responseCode = 200;
                result = Result.Success;
                return;
            }
            if ((uri.Scheme != "http" && uri.Scheme != "https") || !uri.IsLoopback)
            {
                Fail(Result.ConnectionError, "Cannot resolve destination host");   // only this machine is reachable here
                return;
            }
            // A timeout of zero gives a 30-second limit here, while in Unity zero means no
            // timeout; a timeout that fires throws, and SendWebRequest records it as a connection
            // error.
            using (var cts = new CancellationTokenSource(timeout > 0 ? timeout * 1000 : 30000))
            using (HttpResponseMessage resp = s_Http.Send(new HttpRequestMessage(HttpMethod.Get, uri), cts.Token))
            using (var body = new MemoryStream())
            {
                resp.Content.ReadAsStream(cts.Token).CopyTo(body);
                responseCode = (long)resp.StatusCode;
                downloadHandler.SetData(body.ToArray());
                if (resp.IsSuccessStatusCode) result = Result.Success;
                else Fail(Result.ProtocolError, "HTTP/1.1 " + responseCode + " " + resp.ReasonPhrase);
            }
        }

        void Fail(Result r, string message)
        {
            result = r;
            error = message;
        }

        /// <summary>
        /// Abort does nothing here, since the request has already finished when SendWebRequest
        /// returns; Unity's Abort stops a request that is still in progress.
        /// </summary>
        public void Abort() { }
        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public UnityWebRequest webRequest { get; }
    }

    public abstract class DownloadHandler : IDisposable
    {
        byte[] m_Data = new byte[0];

        public byte[] data { get { return m_Data; } }
        public string text
        {
            get
            {
                int skip = m_Data.Length >= 3 && m_Data[0] == 0xEF && m_Data[1] == 0xBB && m_Data[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(m_Data, skip, m_Data.Length - skip);
            }
        }
        public bool isDone { get; private set; }

        internal void SetData(byte[] bytes) { m_Data = bytes ?? new byte[0]; isDone = true; }
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }
}
