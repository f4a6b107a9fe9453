namespace Games.Item
{
    /// <summary>Equipment slots (Tab_EquipAttr.Component) the bag code asks by name: the two ring slots.</summary>
    public enum EItemComponent
    {
        ring = 8,
        ringsecond = 9,
    }
}
