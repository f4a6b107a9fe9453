using System;
using System.Collections;
using DPFCommon;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The start's requests to the CDN: the server lists, the notices and the maintenance text, from the addresses
/// of URLConfig, handed to GfxLogicBrige as they arrive.
/// </summary>
public static class UpdateUILogic
{
    public static bool CanVisitCDN()
    {
        return Application.internetReachability != NetworkReachability.NotReachable
            && !string.IsNullOrEmpty(URLConfig.Instance.GetURL("ServerList"));
    }

    // asks for each text not yet there; the answers arrive over the next frames
    public static void RequestConfig()
    {
        GfxLogicBrige bridge = GfxLogicBrige.Instance;
        if (string.IsNullOrEmpty(bridge.TxtServerList))
        {
            Request("ServerList", delegate (string text) { bridge.TxtServerList = text; });
            Request("SecServerList", delegate (string text) { bridge.TxtSecServerList = text; });
        }
        if (string.IsNullOrEmpty(bridge.TxtNoticeList))
        {
            Request("NoticeList", delegate (string text) { bridge.TxtNoticeList = text; });
        }
        if (string.IsNullOrEmpty(bridge.TxtMaintainInfo))
        {
            Request("MaintainInfo", delegate (string text) { bridge.TxtMaintainInfo = text; });
        }
    }

    private static void Request(string key, Action<string> onText)
    {
        string url = URLConfig.Instance.GetURL(key);
        if (!string.IsNullOrEmpty(url))
        {
            StartCoroutineManager.inst.StartCoroutine(Download(DownloadHelper.AddTimestampToUrl(url), onText));
        }
    }

    private static IEnumerator Download(string url, Action<string> onText)
    {
        UnityWebRequest req = UnityWebRequest.Get(url);
        yield return req.SendWebRequest();
        if (string.IsNullOrEmpty(req.error))
        {
            onText(req.downloadHandler.text);
        }
        else
        {
            LogModule.ErrorLog("### UpdateUILogic.RequestConfig " + req.error + " " + url);
        }
    }
}
