using System;
using Shark;

/// <summary>A life-skill make done: LifeSkillData.Make fires the make and vitality events.</summary>
public class GC_LifeSkillMake_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_LifeSkillMake_Ret ret = msg as GC_LifeSkillMake_Ret;
        if (ret == null)
        {
            return;
        }
        LifeSkillData data = GameManager.gameManager.PlayerDataPool.LifeSkillData;
        if (data.m_skillIds == null)
        {
            data.CleanUp();
        }
        data.Make(ret);
    }
}
