using UnityEngine;

/// <summary>
/// The hotfix's handlers of what the engine side reports: the joystick drags (kept for the main player's
/// movement) and the host's events registered on GfxLogicBrige.GfxEventManager.
/// </summary>
public static class GfxEventHandler
{
    // the joystick's direction while dragged (zero when released), and whether the player flies
    public static Vector2 DragDirection;
    public static bool IsDragInSky;
    // a drag cancels the skill queued after the current one
    public static bool IsNextSkillStopped;

    public static void OnJoyStickDragFly(Vector2 direction)
    {
        DragDirection = direction;
        IsDragInSky = true;
    }

    public static void OnJoyStickDragMove(Vector2 direction)
    {
        DragDirection = direction;
        IsDragInSky = false;
    }

    public static void OnJoyStickDragStopNextSkill()
    {
        IsNextSkillStopped = true;
    }

    public static void RegistEvent()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.eGfxEvent_StoreReview, OnStoreReview);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.eGfxEvent_StoreReview, OnStoreReview);
    }

    private static void OnStoreReview()
    {
        ChanConnector.StoreReview();
    }
}
