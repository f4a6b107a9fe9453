using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The scene camera follows the main player at its offset, scaled by the game's camera zoom.
/// </summary>
public class CameraLogic
{
    public static readonly CameraLogic Instance = new CameraLogic();

    private readonly Vector3 m_Offset = new Vector3(0f, 6f, -6f);

    public void DoLateUpdate()
    {
        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        GameManager vGame = GameManager.gameManager;
        if (vMainPlayer == null || vMainPlayer.ObjTransform == null || vGame == null || vGame.ActiveScene == null)
        {
            return;
        }
        GameObject vCamera = vGame.ActiveScene.MainCamera;
        if (vCamera != null)
        {
            vCamera.transform.position = vMainPlayer.ObjTransform.position + m_Offset * vGame.CameraScale;
        }
    }
}
