using UnityEngine;

/// <summary>
/// Marks an object of a blank placeholder prefab (it stands for art that does not exist); clones keep the mark.
/// </summary>
public class UIPlaceholderMark : MonoBehaviour
{
}
