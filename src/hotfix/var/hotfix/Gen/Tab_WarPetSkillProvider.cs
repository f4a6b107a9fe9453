namespace Shark
{
    //精灵主动技能表
    public class Tab_WarPetSkillProvider : DataInstance<Tab_WarPetSkill> 
    {
    }
}
