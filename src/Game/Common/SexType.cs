namespace ShareUtilityDll
{
    /// <summary>The role's sex as the tables and the role list give it.</summary>
    public enum SexType
    {
        MALE = 1,
        FEMALE = 2,
    }
}
