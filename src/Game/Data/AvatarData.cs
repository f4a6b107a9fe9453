namespace Games.ItemData
{
    /// <summary>The hair and clothes the main player's avatar wears; -1 for the role's own.</summary>
    public class AvatarData
    {
        public int EquipHairId = -1;
        public int EquipClothId = -1;
    }
}
