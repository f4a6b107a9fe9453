/// <summary>Tab_RankBase ids of the leaderboards the panel treats apart.</summary>
public enum ERankBaseType
{
    ERankBaseType_ZhanLi = 0,
    ERankBaseType_RoleLevel = 1,
    ERankBaseType_RoleMilitarryScience = 2,
    ERankBaseType_RoleEquipScience = 3,
    /// <summary>
    /// The values skip numbers (4 to 7, 9 to 18, 23 to 24) because each one must equal its
    /// Tab_RankBase id, so members cannot be renumbered or reordered.
    /// </summary>
    ERankBaseType_TowerLevel = 8,
    ERankBaseType_RoleGuildIntegral = 19,
    ERankBaseType_TitleArena = 20,
    ERankBaseType_StarSoul = 21,
    ERankBaseType_DragonHorse = 22,
    ERankBaseType_MythArena = 25,
    ERankBaseType_ZenosArena = 26,
    ERankBaseType_CrossGuildLevel = 27,
}
