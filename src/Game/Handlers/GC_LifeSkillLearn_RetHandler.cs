using System;
using Shark;

/// <summary>A life skill learned: LifeSkillData.Learn updates the slot and fires its event.</summary>
public class GC_LifeSkillLearn_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_LifeSkillLearn_Ret ret = msg as GC_LifeSkillLearn_Ret;
        if (ret == null)
        {
            return;
        }
        LifeSkillData data = GameManager.gameManager.PlayerDataPool.LifeSkillData;
        if (data.m_skillIds == null)
        {
            data.CleanUp();
        }
        data.Learn(ret);
    }
}
