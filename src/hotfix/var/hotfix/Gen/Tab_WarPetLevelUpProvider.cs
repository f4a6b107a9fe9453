namespace Shark
{
    //精灵升级表
    public class Tab_WarPetLevelUpProvider : DataInstance<Tab_WarPetLevelUp> 
    {
    }
}
