/// <summary>Which soul stones a batch use spends: the mount's (Tab_PetSoulStone) or the ShenWen ones (Tab_JieSoulStone).</summary>
public enum QuickUseSoulStoneType
{
    Pet = 0,
    ShenWen = 1,
}
