/*
 * Drives a soul-power model. Init finds or creates the Camera child and the five ring children,
 * and every other method that touches m_Camera or a ring needs it to have run. Drags change the
 * camera height or a ring angle at once. CameraMoveTo and FloorRotateTo set a target, and Update
 * steps toward it each frame until it is reached, then calls the end delegate. Point state is only
 * stored here, and point effects go through EffectManager groups.
 */
using System;
using UnityEngine;

/// <summary>
/// Moves the soul-power model: its camera up and down to a ring, each ring (HunHuan1-5) turned about its axis to bring a point
/// (Point1-7) to the front; keeps the state of the points and shows their effects. Parts the model lacks are made empty.
/// </summary>
public class SoulPowerMoveCtrl : MonoBehaviour
{
    /// <summary>
    /// Floor index 0 to 4 maps to the children HunHuan1 to HunHuan5, and point index 0 to 6 to
    /// Point1 to Point7.
    /// </summary>
    public const int FloorCount = 5;
    public const int PointCount = 7;
    /// <summary>
    /// Per-second rates: the camera moves 40 units a second and a ring turns 360 degrees a second.
    /// </summary>
    private const float MoveSpeed = 40f;
    private const float RotateSpeed = 360f;
    /// <summary>
    /// A drag delta of 100 moves the camera 5 units and turns a ring 50 degrees, both opposite to
    /// the delta's sign.
    /// </summary>
    private const float DragMoveFactor = 0.05f;
    private const float DragRotateFactor = 0.5f;
    private const string EFFECT_SELECT = "WS_UI_hunli_xuanzhong";
    /// <summary>
    /// Indexed by the ShowEffect type 0, 1, 2; each name is both the prefab under WSUIeffect/ and
    /// the effect group.
    /// </summary>
    private static readonly string[] s_PointEffects = { "WS_UI_hunli_jiesuo", "WS_UI_hunli_shengji", "WS_UI_hunli_shengjie" };

    public Camera m_Camera;
    public GameObject[] m_HunHuans = new GameObject[FloorCount];
    public readonly int[,] m_PointStates = new int[FloorCount, PointCount];
    public readonly int[,] m_PointSteps = new int[FloorCount, PointCount];

    /// <summary>
    /// Angles are kept unwrapped and may run past 360 or below 0. Only the transform gets the
    /// wrapped value.
    /// </summary>
    private readonly float[] m_Angles = new float[FloorCount];
    private Action m_OnMoveStart;
    private Action m_OnMoveEnd;
    private bool m_IsMoving;
    private float m_TargetY;
    /// <summary>
    /// -1 means the current move turns no ring.
    /// </summary>
    private int m_RotateFloor = -1;
    private float m_TargetAngle;

    public void Init()
    {
        Transform cam = GetOrAddChild(transform, "Camera");
        m_Camera = cam.GetComponent<Camera>();
        if (m_Camera == null)
        {
            m_Camera = cam.gameObject.AddComponent<Camera>();
        }
        for (int i = 0; i < FloorCount; i++)
        {
            m_HunHuans[i] = GetOrAddChild(transform, "HunHuan" + (i + 1)).gameObject;
        }
    }

    public void SetDelegate(Action onMoveStart, Action onMoveEnd)
    {
        m_OnMoveStart = onMoveStart;
        m_OnMoveEnd = onMoveEnd;
    }

    public void SetStartPosition(int nFloor, float fAngle, float fY)
    {
        SetCameraY(fY);
        SetAngle(nFloor, fAngle);
    }

    public void SetCameraPosY(float fDelta)
    {
        SetCameraY(m_Camera.transform.localPosition.y - fDelta * DragMoveFactor);
    }

    public void SetFloorRotateY(int nFloor, float fDelta)
    {
        if (IsFloor(nFloor))
        {
            SetAngle(nFloor, m_Angles[nFloor] - fDelta * DragRotateFactor);
        }
    }

    /// <summary>Moves the camera to the height of a ring; the move delegates run at its start and end.</summary>
    public void CameraMoveTo(float fY)
    {
        m_TargetY = fY;
        // A camera move cancels a ring turn in progress, and the ring stays at the angle it has
        // reached.
        m_RotateFloor = -1;
        StartMove();
    }

    /// <summary>Turns a ring to the angle that brings a point to the front; the move delegates run at its start and end.</summary>
    public void FloorRotateTo(int nFloor, float fAngle)
    {
        if (!IsFloor(nFloor))
        {
            return;
        }
        // Setting the target height to the current one makes the camera part of Update finish at
        // once. It also cancels a camera move in progress.
        m_TargetY = m_Camera.transform.localPosition.y;
        m_RotateFloor = nFloor;
        // C# % keeps the sign of the dividend, so the diff is folded into -180..180 to take the
        // short way. For example, from 350 to 10: -340 becomes 20, the target is 370, and the ring
        // turns 20 degrees.
        float fDiff = (fAngle - m_Angles[nFloor]) % 360f;
        if (fDiff > 180f)
        {
            fDiff -= 360f;
        }
        else if (fDiff < -180f)
        {
            fDiff += 360f;
        }
        m_TargetAngle = m_Angles[nFloor] + fDiff;
        StartMove();
    }

    public void SetSelectEffect(int nFloor, int nPoint)
    {
        // Removing the group first keeps at most one selection effect.
        EffectManager.Instance.RemoveByGroupName(EFFECT_SELECT);
        GameObject point = GetPoint(nFloor, nPoint);
        if (point != null)
        {
            // No duration is passed, so the effect stays until the next SetSelectEffect removes
            // its group.
            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_SELECT, point, 0, EFFECT_SELECT);
        }
    }

    /// <summary>The state (SoulPowerRedPointType) and step of a point; step -1 for a point not unlocked.</summary>
    public void SetSoulPointState(int nFloor, int nPoint, int nState, int nStep)
    {
        if (IsFloor(nFloor) && nPoint >= 0 && nPoint < PointCount)
        {
            m_PointStates[nFloor, nPoint] = nState;
            m_PointSteps[nFloor, nPoint] = nStep;
        }
    }

    /// <summary>The effect on a point: 0 unlock, 1 level up, 2 step up.</summary>
    public void ShowEffect(int nFloor, int nPoint, int nType)
    {
        GameObject point = GetPoint(nFloor, nPoint);
        if (point != null && nType >= 0 && nType < s_PointEffects.Length)
        {
            // 2000 is an int, so the overload taking milliseconds is chosen and the effect ends
            // after 2 seconds.
            EffectManager.Instance.CreateEffect("WSUIeffect/" + s_PointEffects[nType], point, 0, s_PointEffects[nType], 2000);
        }
    }

    public void Update()
    {
        if (!m_IsMoving)
        {
            return;
        }
        float fStep = Time.deltaTime;
        float fY = m_Camera.transform.localPosition.y;
        SetCameraY(Approach(fY, m_TargetY, MoveSpeed * fStep));
        // Approach returns the target exactly once it is within one step, so this is true on the
        // frame of arrival.
        bool bDone = Mathf.Approximately(m_Camera.transform.localPosition.y, m_TargetY);
        if (m_RotateFloor >= 0)
        {
            SetAngle(m_RotateFloor, Approach(m_Angles[m_RotateFloor], m_TargetAngle, RotateSpeed * fStep));
            // The move ends only when both the camera and the ring have arrived.
            bDone &= Mathf.Approximately(m_Angles[m_RotateFloor], m_TargetAngle);
        }
        if (bDone)
        {
            m_IsMoving = false;
            // These are cleared before the end delegate runs, so the delegate may start a new move
            // without it being overwritten.
            m_RotateFloor = -1;
            if (m_OnMoveEnd != null)
            {
                m_OnMoveEnd();
            }
        }
    }

    private void StartMove()
    {
        m_IsMoving = true;
        if (m_OnMoveStart != null)
        {
            // This runs on every call, even when a move is already under way or the target is
            // already reached.
            m_OnMoveStart();
        }
    }

    private void SetCameraY(float fY)
    {
        Vector3 pos = m_Camera.transform.localPosition;
        m_Camera.transform.localPosition = new Vector3(pos.x, fY, pos.z);
    }

    private void SetAngle(int nFloor, float fAngle)
    {
        if (!IsFloor(nFloor))
        {
            return;
        }
        m_Angles[nFloor] = fAngle;
        // Wraps into 0 to 360: -30 gives 330, and 370 gives 10.
        m_HunHuans[nFloor].transform.localRotation = Quaternion.Euler(0f, ((fAngle % 360f) + 360f) % 360f, 0f);
    }

    private GameObject GetPoint(int nFloor, int nPoint)
    {
        if (!IsFloor(nFloor) || nPoint < 0 || nPoint >= PointCount)
        {
            return null;
        }
        // A missing point is created empty under its ring, so an effect always has a parent.
        return GetOrAddChild(m_HunHuans[nFloor].transform, "Point" + (nPoint + 1)).gameObject;
    }

    private static bool IsFloor(int nFloor)
    {
        return nFloor >= 0 && nFloor < FloorCount;
    }

    private static float Approach(float fFrom, float fTo, float fMaxStep)
    {
        // From 0 toward 10 with steps of 4, the values are 4, then 8, then 10.
        if (Mathf.Abs(fTo - fFrom) <= fMaxStep)
        {
            return fTo;
        }
        return fFrom + Mathf.Sign(fTo - fFrom) * fMaxStep;
    }

    private static Transform GetOrAddChild(Transform parent, string strName)
    {
        // Find with a plain name searches only the direct children.
        Transform child = parent.Find(strName);
        if (child == null)
        {
            child = new GameObject(strName).transform;
            child.SetParent(parent, false);
        }
        return child;
    }
}
