/// <summary>The looks of an offline player shown as a model (ranking, star map); its panels fill it.</summary>
public class OfflinePlayerData
{
    public Shark.SMDKneadFaceFinalData kneadFaceFinalData;
    public System.Collections.Generic.List<Shark.AvatarColorInfo> avatarColorInfos;
    public int WeaponModelID = -1;
    public int HairModelID = -1;
    public int ClothModelID = -1;
}
