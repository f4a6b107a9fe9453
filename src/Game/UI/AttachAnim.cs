// The side a panel slides in from.
public enum AttachAnim
{
    Left = 0,
}
