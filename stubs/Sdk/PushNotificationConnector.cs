// Stand-in for the platform SDK's PushNotificationConnector: the clipboard text is kept and printed through Debug.
using UnityEngine;

public static class PushNotificationConnector
{
    public static string clipboard { get; private set; } = "";

    public static void CopyTextToClipboard(string text)
    {
        clipboard = text ?? "";
        Debug.Log("[SDK] CopyTextToClipboard " + clipboard);
    }
}
