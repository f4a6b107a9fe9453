namespace Shark
{
    //精灵装备升星表	
    public class Tab_WarPetEquipStarLevelUpProvider : DataInstance<Tab_WarPetEquipStarLevelUp> 
    {
    }
}
