namespace Games.SkillModle
{
    /// <summary>A skill the main player owns and its level.</summary>
    public class OwnSkillData
    {
        public int SkillId = -1;
        public int SkillLevel;
    }
}
