// Stand-in for the platform SDK's SpeechRecogConnector: speech recognition is not there; the init call is printed through Debug.
using UnityEngine;

public static class SpeechRecogConnector
{
    public static bool initialized { get; private set; }

    public static void initSDK(bool debug)
    {
        initialized = true;
        Debug.Log("[SDK] SpeechRecogConnector.initSDK debug=" + debug);
    }
}
