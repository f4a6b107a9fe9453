namespace Shark
{
    //精灵主动技能升级表
    public class Tab_WarPetSkillLevelUpProvider : DataInstance<Tab_WarPetSkillLevelUp> 
    {
    }
}
