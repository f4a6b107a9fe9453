/*
 * Collects distinct resource paths in memory and appends them to res.txt under the persistent data
 * path. Record adds a non-empty path to a locked set, and FlushResToFile writes the whole set in
 * one append and then clears it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Shark
{
    /// <summary>
    /// Records the resource paths that were asked for and writes them to a file.
    /// </summary>
    public static class ResTool
    {
        private static readonly HashSet<string> s_Paths = new HashSet<string>();

        public static string ResFile
        {
            get { return Path.Combine(Application.persistentDataPath, "res.txt"); }
        }

        public static void Record(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                lock (s_Paths)
                {
                    s_Paths.Add(path);
                }
            }
        }

        public static void FlushResToFile()
        {
            lock (s_Paths)
            {
                if (s_Paths.Count == 0)
                {
                    return;
                }
                try
                {
                    File.AppendAllLines(ResFile, s_Paths);
                    // The set is cleared only after the append succeeds, so the paths of a failed
                    // write are tried again at the next flush; a path recorded again after a flush
                    // is written again.
                    s_Paths.Clear();
                }
                catch (Exception e)
                {
                    LogModule.ErrorLog("ResTool.FlushResToFile: " + e.Message);
                }
            }
        }
    }
}
