/// <summary>How a mount unlocks (Tab_PetMount.UnLockType): at a mount level, or with items on the mount page.</summary>
public enum EPetMountUnlockType
{
    EPMUT_PetLevel = 1,
    EPMUT_UnLockInPetPage = 2,
}
