// Stand-in for UnityEngine.Camera (Unity engine): an enabled camera component; Camera.main is the first active one tagged "MainCamera". Nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public RenderTexture targetTexture { get; set; }
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 1f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public Color backgroundColor { get; set; } = Color.black;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public bool allowHDR { get; set; } = true;
        public bool allowMSAA { get; set; } = true;

        public static Camera main
        {
            get
            {
                foreach (GameObject root in GameObject.s_Roots.ToArray())
                    foreach (Camera c in root.GetComponentsInChildren<Camera>())
                        if (c.enabled && c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        // A ray from the camera through a screen point (orthographic projection of the screen onto the camera's plane).
        public Ray ScreenPointToRay(Vector3 pos)
        {
            // A perspective camera is treated as orthographic with half-height 1 here, and
            // fieldOfView is ignored, so every ray runs parallel to forward. In Unity, perspective
            // rays start at the camera and spread by field of view.
            float half = orthographic ? orthographicSize : 1f;
            float sx = (pos.x / Screen.width - 0.5f) * 2f * half * Screen.width / Screen.height;
            float sy = (pos.y / Screen.height - 0.5f) * 2f * half;
            return new Ray(transform.TransformPoint(new Vector3(sx, sy, 0f)), transform.rotation * Vector3.forward);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = transform.InverseTransformPoint(p);
            float half = orthographic ? orthographicSize : 1f;
            return new Vector3((l.x / (2f * half * Screen.width / Screen.height) + 0.5f) * Screen.width, (l.y / (2f * half) + 0.5f) * Screen.height, l.z);
        }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
}
