/*
 * Fetches a JSON config from the CDN in a coroutine and maps it onto HotFixCfg. Until that
 * succeeds, each getter returns a fallback: null, false, an empty string, or true for logging.
 * GetHotfixCfgFromCDN returns before the request finishes, so IsInit tells callers whether the
 * data has arrived.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using DPFCommon;
using System.Collections;
using LitJson;
using Shark;

public class SvrTitle
{
    public int ServerId;

    public string Pargma1;
    public string Pargma2;

    public string sprite;

    /// <summary>
    /// Selects which predicate below is true: 0 IsCDNTex, 1 IsPkgTex, 2 IsAtlas, 3 IsAtlasAni; any
    /// other value makes all four false.
    /// </summary>
    public int Mode;
    public int Width;
    public int Height;
    public int X;
    public int Y;
    public int Z;

    public bool IsCDNTex()
    {
        return Mode == 0;
    }

    public bool IsPkgTex()
    {
        return 1 == Mode;
    }

    public bool IsAtlas()
    {
        return 2 == Mode;
    }

    public bool IsAtlasAni()
    {
        return 3 == Mode;
    }
}

/// <summary>
/// Field names must match the JSON keys, because LitJson maps public fields by name.
/// </summary>
public class HotFixCfg
{
    public bool ClientDataByThread;
    public bool PublicDataByThread;
    public string MaintainSvrTime;
    public bool OpenLog;
    public string OpenSvrTime;
    public SvrTitle[] SvrTitles;
}

public class HotfixCfgMgr
{
    private string cfgName = "hotfixcfg.txt";

    private HotFixCfg mHotFixCfg = null;

    public SvrTitle[] GetSvrTitles()
    {
        if (mHotFixCfg == null)
            return null;

        return mHotFixCfg.SvrTitles;
    }

    public bool IsLoadClientDataByThread()
    {
        if (mHotFixCfg == null)
            return false;

        return mHotFixCfg.ClientDataByThread;
    }

    public bool IsLoadPublicDataByThread()
    {
        if (mHotFixCfg == null)
            return false;

        return mHotFixCfg.PublicDataByThread;
    }

    public bool IsOpenLog()
    {
        // Logging counts as on until a config is loaded.
        if (mHotFixCfg == null)
            return true;

        return mHotFixCfg.OpenLog;
    }

    public string GetMainSvrTime()
    {
        if (mHotFixCfg == null)
            return string.Empty;

        return mHotFixCfg.MaintainSvrTime;
    }

    public string GetOpenSvrTime()
    {
        if (mHotFixCfg == null)
            return string.Empty;

        return mHotFixCfg.OpenSvrTime;
    }

    private string GetCfgUrl()
    {
        try
        {
            string urlCfg = URLConfig.Instance.GetCDNURL();

            // Development builds and the editor read from the dev folder, other builds from the
            // multi folder.
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                return urlCfg + "/Formal/dev/" + DownloadHelper.AddTimestampToUrl(cfgName);

            return urlCfg + "/Formal/multi/" + DownloadHelper.AddTimestampToUrl(cfgName);
        }
        catch (Exception e)
        {
            Debug.LogError("HotFixCfg.GetCfgUrl:" + e.ToString());
        }

        // Reached only when building the URL threw.
        return string.Empty;
    }

    public bool IsInit()
    {
        return mHotFixCfg != null;
    }

    public void GetHotfixCfgFromCDN()
    {
        // Runs asynchronously; mHotFixCfg stays null until the coroutine completes successfully.
        StartCoroutineManager.inst.StartCoroutine(DownSvrTitleCfgCo());
    }

    IEnumerator DownSvrTitleCfgCo()
    {
        string cfgUrl = GetCfgUrl();

        var req = UnityWebRequest.Get(cfgUrl);

        yield return req.SendWebRequest();

        // An empty error string means the request succeeded.
        if (string.IsNullOrEmpty(req.error))
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                Debug.Log("<color=green>### DownSvrTitleCfgCo : " + req.downloadHandler.text + "</color>");

            InitHotFixCfg(req.downloadHandler.text);
        }
        else
        {
            LogModule.ErrorLog("### DownSvrTitleCfgCo  " + req.error + " " + cfgUrl);
        }
    }

    private void InitHotFixCfg(string jsonStr)
    {
        try
        {
            // Parses to generic JsonData first, then re-serializes it and maps it onto HotFixCfg.
            var data = LitJson.JsonMapper.ToObject(jsonStr);

            if (data != null)
            {
                mHotFixCfg = LitJson.JsonMapper.ToObject<HotFixCfg>(data.ToJson());
            }
        }
        catch (Exception e)
        {
            // On bad JSON, any earlier config is kept.
            LogModule.ErrorLog("### " + e.ToString() + " " + jsonStr);
        }
    }
}
