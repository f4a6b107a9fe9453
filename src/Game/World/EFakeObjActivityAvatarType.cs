namespace Games.GlobeDefine
{
    /// <summary>How a fake object's avatar is dressed: as the UI shows the model itself, or as another player's look.</summary>
    public enum EFakeObjActivityAvatarType
    {
        Type_UIShow = 0,
        Type_OtherPlayer = 1,
    }
}
