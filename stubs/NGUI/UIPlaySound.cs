// Stand-in for NGUI's UIPlaySound: plays a clip on click; there is no audio here, so the play is only counted.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    public string clipName;
    public float volume = 1f;
    public int playCount { get; private set; }

    void OnClick() { if (enabled) playCount++; }
}
