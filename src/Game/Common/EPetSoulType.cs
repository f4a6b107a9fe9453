/// <summary>The soul-stone kinds (Tab_PetSoulStone Type and the server's soul data Type).</summary>
public enum EPetSoulType
{
    Pet = 1,
    WingSoul = 2,
}
