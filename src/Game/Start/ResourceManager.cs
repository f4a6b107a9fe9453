using System;
using System.Collections.Generic;
using System.IO;
using Shark;
using UnityEngine;

/// <summary>
/// Loads the game's resources: the table files from data/ beside the build (through DataProvider, as a coroutine or on a
/// thread, each load setting its GameManager.IsFinishRead... flag at its end) and the prefabs it instantiates.
/// The tables without data (absent files, rows that do not parse) are kept and written to a file on quit.
/// </summary>
public static class ResourceManager
{
    public const string LostDataFile = "LostDataTb.txt";

    // the public tables are read to the end (set on the loading thread; the main thread finishes the load)
    public static volatile bool IsLoadAllClientDataFunc = false;

    private static readonly List<string> s_LostData = new List<string>();

    public static void RegisterHanderForNoData()
    {
        DataProvider.OnInvaildDataEvent = delegate (Type type, int line, int columns)
        {
            AddLostData(string.Format("{0} line {1} ({2} columns)", type.Name, line, columns));
        };
    }

    public static void LoadClientTxtRes()
    {
        StartCoroutineManager.inst.StartCoroutine(NewProvider().ReadClientTables(ReadTableText, OnClientTablesRead));
    }

    public static void LoadOnlyClientTxtFunc()
    {
        DataProvider.RunToEnd(NewProvider().ReadClientTables(ReadTableText, OnClientTablesRead));
    }

    public static void LoadPreGamePublicTxt()
    {
        StartCoroutineManager.inst.StartCoroutine(NewProvider().ReadPreGameTables(ReadTableText, OnPreGameTablesRead));
    }

    public static void LoadPreGameTxtByThreadFunc()
    {
        DataProvider.RunToEnd(NewProvider().ReadPreGameTables(ReadTableText, OnPreGameTablesRead));
    }

    public static void LoadOnlyPublicTxtFunc()
    {
        DataProvider.RunToEnd(NewProvider().ReadPublicTables(ReadTableText, delegate
        {
            GameManager.IsFinishReadPublicTxt = true;
            IsLoadAllClientDataFunc = true;
            LogModule.DebugLog("[ResourceManager] public tables read");
        }));
    }

    public static void FlushLostDataTbToFile()
    {
        List<string> lines;
        lock (s_LostData)
        {
            lines = new List<string>(s_LostData);
        }
        File.WriteAllLines(Path.Combine(Application.persistentDataPath, LostDataFile), lines);
    }

    // an instance of the prefab at path, named name when one is given; null when there is no such resource
    public static UnityEngine.Object InstantiateResource(string path, string name, Transform parent = null, Vector3 position = default(Vector3), Quaternion rotation = default(Quaternion))
    {
        GameObject prefab = Resources.Load(path) as GameObject;
        if (prefab == null)
        {
            LogModule.ErrorLog("ResourceManager: no resource " + path);
            return null;
        }
        ResTool.Record(path);
        GameObject go = UnityEngine.Object.Instantiate(prefab, position, rotation);
        if (!string.IsNullOrEmpty(name))
        {
            go.name = name;
        }
        if (parent != null)
        {
            go.transform.parent = parent;
        }
        return go;
    }

    private static DataProvider NewProvider()
    {
        DataProvider provider = new DataProvider();
        provider.logHandler = delegate (string format, object[] objs)
        {
            bool absent;
            lock (s_LostData)
            {
                absent = objs.Length > 0 && s_LostData.Contains(objs[0] as string);
            }
            if (!absent)
            {
                LogModule.WarningLog(string.Format(format, objs));
            }
        };
        return provider;
    }

    // the text of a table file under data/; null (and kept as lost) when it is absent
    private static string ReadTableText(string path)
    {
        string file = Path.Combine(Application.dataPath, path);
        if (!File.Exists(file))
        {
            AddLostData(path);
            return null;
        }
        return File.ReadAllText(file);
    }

    private static void AddLostData(string what)
    {
        lock (s_LostData)
        {
            if (!s_LostData.Contains(what))
            {
                s_LostData.Add(what);
            }
        }
    }

    private static void OnClientTablesRead()
    {
        LogModule.DebugLog("[ResourceManager] client tables read");
        GameManager.IsFinishReadClientTables = true;
    }

    private static void OnPreGameTablesRead()
    {
        LogModule.DebugLog("[ResourceManager] pre-game tables read");
        GameManager.IsFinishReadPreGameTables = true;
    }
}
