// Stand-in for the channel SDK's ChanConnector (platform SDK): account, analytics and event calls are printed through Debug; a payment answers unpaid, and only a test's own call (SetPaid) marks an order paid.
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public static class ChanConnector
{
    public static bool s_IsLogined;
    public static bool bGameServerLoggedin;
    public static string CacheRoleLevel = "0";

    public static readonly List<PayOrder> Orders = new List<PayOrder>();
    public static event System.Action<PayOrder> onPayResult;

    static void Print(string call) { Debug.Log("[SDK] " + call); }

    public static string GetChannelId() { return "0"; }
    public static string GetChannelName() { return "local"; }
    public static string GetPlatformEnName() { return "pc"; }
    public static string GetPlatformCnName() { return "PC"; }
    public static bool IsChangWeiIosByBundleId() { return false; }

    // The base of an analytics event: who and where the player is.
    public static JsonData GetJsonData()
    {
        var d = new JsonData();
        d["channel_id"] = GetChannelId();
        d["platform"] = GetPlatformEnName();
        d["device_id"] = SystemInfo.deviceUniqueIdentifier;
        d["role_level"] = CacheRoleLevel;
        return d;
    }

    public static void GameEvent(JsonData data) { Print("GameEvent " + data.ToJson()); }
    public static void CustomizedEvent(string name, string key, string value) { Print("CustomizedEvent " + name + " " + key + " " + value); }
    public static void SendAnalyticsInfoLog(string eventName) { Print("Analytics " + eventName); }
    public static void SendTapjoyAd(string placement) { Print("TapjoyAd " + placement); }
    public static void LoadAdmobAD() { Print("LoadAdmobAD"); }
    public static void StoreReview() { Print("StoreReview"); }
    public static void OpenFBFanGroup() { Print("OpenFBFanGroup"); }
    public static void OpenLineComunity() { Print("OpenLineComunity"); }
    public static void EnterUserCenter() { Print("EnterUserCenter"); }
    public static void ShowSwitchAndBindDialog() { Print("ShowSwitchAndBindDialog"); }
    public static void ShowTransferCustomDialog(string roleId, string roleLevel) { Print("ShowTransferCustomDialog " + roleId + " " + roleLevel); }
    public static void getBindCheck() { Print("getBindCheck"); }
    public static void GameServerListed(string serverId, string serverName, string result) { Print("GameServerListed " + serverId + " " + serverName + " " + result); }
    public static void GameServerLoggedin(string eventName) { bGameServerLoggedin = true; Print("GameServerLoggedin " + eventName); }
    public static void RoleLoggedin(string result) { Print("RoleLoggedin " + result); }
    public static void setAccountInfo(string account, string accountName, string userId, string roleName, int roleLevel, int vipLevel, int balance, string serverId)
    {
        Print("setAccountInfo " + account + " " + accountName + " " + userId + " " + roleName + " " + roleLevel + " " + serverId);
    }
    public static void StartLogout() { s_IsLogined = false; bGameServerLoggedin = false; Print("StartLogout"); }
    public static void OnBackToLoginEnd() { Print("OnBackToLoginEnd"); }
    public static void ExitGame() { Print("ExitGame"); Application.Quit(); }

    // A purchase: recorded and answered unpaid.
    public static PayOrder Pay(string productName, int productId, int count, int price, string description, long balance, string roleId,
        int roleLevel, string roleName, string serverId, string serverName, string vip, string platformProductId, int shopId, string extra)
    {
        var order = new PayOrder { orderId = Orders.Count + 1, productName = productName, productId = productId, count = count, price = price, roleId = roleId, serverId = serverId, platformProductId = platformProductId, shopId = shopId, extra = extra };
        Orders.Add(order);
        Print("Pay " + productName + " id=" + productId + " price=" + price + " -> unpaid");
        onPayResult?.Invoke(order);
        return order;
    }

    // For a test: marks an order paid and reports it as the store would.
    public static void SetPaid(PayOrder order)
    {
        order.paid = true;
        Print("Pay " + order.productName + " id=" + order.productId + " -> paid");
        onPayResult?.Invoke(order);
    }

    // Asks the store for purchases not yet delivered: reports the orders still unpaid.
    public static void PaymentPending()
    {
        int n = 0;
        foreach (PayOrder o in Orders) if (!o.paid) n++;
        Print("PaymentPending " + n + " unpaid");
    }
}

public class PayOrder
{
    public int orderId;
    public string productName;
    public int productId;
    public int count;
    public int price;
    public string roleId;
    public string serverId;
    public string platformProductId;
    public int shopId;
    public string extra;
    public bool paid;
}
