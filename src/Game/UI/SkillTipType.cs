/// <summary>The kind of skill a skill tip shows.</summary>
public enum SkillTipType
{
    ActiveSkill = 0,
    PassiveSkill = 1,
}
