using System;
using Shark;

/// <summary>The life skills and vitality of the login data.</summary>
public class GC_SyncLifeSkillDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncLifeSkillData ret = msg as GC_SyncLifeSkillData;
        if (ret == null)
        {
            return;
        }
        LifeSkillData data = GameManager.gameManager.PlayerDataPool.LifeSkillData;
        data.CleanUp();
        data.InitData(ret.skillIds, ret.vitality);
    }
}
