using UnityEngine;

/// <summary>
/// The box-blur image effect on a camera, behind pop windows; while enabled, the camera's picture is blurred Iterations times.
/// </summary>
public class ImageEffect_BlurBox : MonoBehaviour
{
    public int Iterations = 1;
}
