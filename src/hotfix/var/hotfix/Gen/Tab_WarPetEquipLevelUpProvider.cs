namespace Shark
{
    //精灵装备升级表
    public class Tab_WarPetEquipLevelUpProvider : DataInstance<Tab_WarPetEquipLevelUp> 
    {
    }
}
