using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace DPFCommon
{
    /// <summary>
    /// The addresses the start fetches from, read from data/URLConfig.txt (key=value lines).
    /// A value is an http URL on this machine or a path under data/, which becomes a file:// URL.
    /// </summary>
    public class URLConfig
    {
        public const string FileName = "URLConfig.txt";

        private static URLConfig s_Instance;

        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

        public static URLConfig Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new URLConfig(Path.Combine(Application.dataPath, FileName));
                }
                return s_Instance;
            }
            set { s_Instance = value; }
        }

        public URLConfig(string file)
        {
            if (!File.Exists(file))
            {
                LogModule.ErrorLog("URLConfig: " + file + " is absent");
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq <= 0)
                {
                    continue;
                }
                m_Values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        // the root of the config files (hotfixcfg.txt lies under Formal/dev or Formal/multi of it), without a trailing slash
        public string GetCDNURL()
        {
            return GetURL("CDN").TrimEnd('/');
        }

        // the URL of a setting; empty when the setting is absent or empty
        public string GetURL(string key)
        {
            string value;
            if (!m_Values.TryGetValue(key, out value) || string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            if (value.StartsWith("http://") || value.StartsWith("https://") || value.StartsWith("file://"))
            {
                return value;
            }
            return new Uri(Path.GetFullPath(Path.Combine(Application.dataPath, value))).AbsoluteUri;
        }
    }
}
