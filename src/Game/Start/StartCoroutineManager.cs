using UnityEngine;

/// <summary>
/// The scene's behaviour that runs the game's coroutines (the hotfix classes are not behaviours).
/// </summary>
public class StartCoroutineManager : MonoBehaviour
{
    public static StartCoroutineManager inst;

    void Awake()
    {
        inst = this;
    }

    void OnDestroy()
    {
        if (inst == this)
        {
            inst = null;
        }
    }
}
