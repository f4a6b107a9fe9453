namespace Shark
{
    //精灵技能上限表
    public class Tab_WarPetSkillLimitProvider : DataInstance<Tab_WarPetSkillLimit> 
    {
    }
}
