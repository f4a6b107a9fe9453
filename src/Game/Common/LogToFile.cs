/*
 * Finds the Log folder under Unity's persistent data path and deletes the files directly inside
 * it; subfolders and the folder itself stay.
 */
using System;
using System.IO;
using UnityEngine;

namespace GameFramework.Source.Core.Log
{
    /// <summary>
    /// Log files under the persistent data folder.
    /// </summary>
    public static class LogToFile
    {
        public static string LogDir
        {
            get { return Path.Combine(Application.persistentDataPath, "Log"); }
        }

        public static void DelAll()
        {
            try
            {
                if (Directory.Exists(LogDir))
                {
                    foreach (string file in Directory.GetFiles(LogDir))
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception e)
            {
                // Any IO failure, such as a file still open, is logged and ends the loop, so the
                // files after it stay.
                LogModule.ErrorLog("LogToFile.DelAll: " + e.Message);
            }
        }
    }
}
