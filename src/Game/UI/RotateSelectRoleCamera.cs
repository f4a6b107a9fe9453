using UnityEngine;

/// <summary>
/// The camera of the role selection and creation: where it stands for the role shown, the pinch between far and near,
/// the bind point it follows, dragging to turn the model, and the blur and bloom it shows.
/// </summary>
public class RotateSelectRoleCamera : ComponentBase
{
    public SelectRoleUILogic SelectLogic;
    public bool IsRotateCamera;
    public bool IsCreateScene;
    public bool IsDrag;

    public Transform BindPoint { get; private set; }
    public bool IsFollowBindPoint { get; private set; }
    public bool IsAutoMoving { get; private set; }
    public string BlurAnimation { get; private set; }
    public string BloomColor { get; private set; }
    public float RotationX { get; private set; }
    public float RotationY { get; private set; }
    public Vector3 FarPos { get; private set; }
    public Vector3 NearPos { get; private set; }
    public Quaternion FarRot { get; private set; } = Quaternion.identity;
    public Quaternion NearRot { get; private set; } = Quaternion.identity;

    public void SetCaneraFOV(float fFov, float fNear, float fFar)
    {
        Camera cam = Camera.main;
        if (cam == null)
        {
            return;
        }
        cam.fieldOfView = fFov;
        cam.nearClipPlane = fNear;
        cam.farClipPlane = fFar;
    }

    public void SetCameraState(Transform bindPoint, bool bFollow = true)
    {
        BindPoint = bindPoint;
        IsFollowBindPoint = bFollow && bindPoint != null;
        UpdatePos();
    }

    // the camera follows a bind point whose model was destroyed: it stops following
    public void TryRepairCameraState(GameObject model)
    {
        if (IsFollowBindPoint && (model == null || BindPoint == null))
        {
            SetCameraState(null, false);
        }
    }

    public void ResetCameraBlurAnimation()
    {
        BlurAnimation = null;
    }

    public void PlayCameraBlurAnimation(string strAnim)
    {
        BlurAnimation = strAnim;
        IsAutoMoving = !string.IsNullOrEmpty(strAnim);
    }

    public void SetBloomColor(string strColor)
    {
        BloomColor = strColor;
    }

    public void StopAutoMove()
    {
        IsAutoMoving = false;
    }

    public void SetCameraPostion(Vector3 pos, Quaternion rot)
    {
        Camera cam = Camera.main;
        if (cam != null)
        {
            cam.transform.localPosition = pos;
            cam.transform.localRotation = rot;
        }
    }

    public void SetCameraRotation(float fX, float fY)
    {
        RotationX = fX;
        RotationY = fY;
    }

    public void SetPinchPos(Vector3 farPos, Vector3 nearPos, Quaternion farRot, Quaternion nearRot)
    {
        FarPos = farPos;
        NearPos = nearPos;
        FarRot = farRot;
        NearRot = nearRot;
    }

    // puts the camera on the bind point it follows
    public void UpdatePos()
    {
        Camera cam = Camera.main;
        if (cam != null && IsFollowBindPoint && BindPoint != null)
        {
            cam.transform.position = BindPoint.position;
            cam.transform.rotation = BindPoint.rotation;
        }
    }
}
