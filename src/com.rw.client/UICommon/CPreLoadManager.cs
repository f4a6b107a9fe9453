/*
 * Queues asset-bundle preload tasks for UI, character models, animations, effects, sounds and
 * story sequences, each resolved through data-table lookups into a path plus a lifetime. Every
 * request goes through AddPreloadTask, which hands a PreloadRsTask to the AB manager and returns
 * null when the AB manager is not in AB mode, so callers that keep tasks check for null. Tasks
 * needed later go into separate lists: the public list read by LoadFinished, the create-role and
 * character-select lists whose bundle lifetimes are later cut back, and the movie list released by
 * UnLoadMov. All other tasks are queued and not kept.
 */
using Shark;
using UnityEngine;
using System.Collections.Generic;
using System.Text;


public class PreLoadManager
{
    /// <summary>
    /// Only PreloadPublicRs adds to this list, and LoadFinished reads only this list.
    /// </summary>
    List<PreloadRsTask> m_lstTask;
    List<PreloadRsTask> m_lstCharSelectTsk;
    List<PreloadRsTask> m_lstCreateRoleTsk;
    public bool IsNewBorn;
    /// <summary>
    /// Set by PreLoadPublicRes once the main UI preloads are queued, not once they finish loading.
    /// </summary>
    public bool IsPublicLoaded { get; private set; }

    List<PreloadRsTask> m_lstMov;

    public PreLoadManager()
    {
        m_lstTask = new List<PreloadRsTask>();
        m_lstCharSelectTsk = new List<PreloadRsTask>();
        m_lstCreateRoleTsk = new List<PreloadRsTask>();
        m_lstMov = new List<PreloadRsTask>();
    }

    public void PreloadPublicRs()
    {
        //手动加着的
        PreloadRsTask tmpTsk = AddPreloadTask("UI/PreloadLst", -1);
        if (tmpTsk != null)
        {
            m_lstTask.Add(tmpTsk);
        }
    }

    /// <summary>
    /// Queues create-role, public list, login UI and main UI preloads in that order; unlike
    /// PreLoadPublicRes it leaves IsPublicLoaded unchanged.
    /// </summary>
    public void PreLoadRes()
    {
        LoadCreateRole();
        PreloadPublicRs();
        PreLoadLoginUI();
        PreLoadMainUI();
    }

    public void LoadLoginRes()
    {
        LoadCreateRole();
        PreLoadLoginUI();
    }

    public void PreLoadPublicRes()
    {
        PreLoadMainUI();
        IsPublicLoaded = true;
    }

    public void LoadCreateRole()
    {
        // Every Tab_CreatePlayer row is preloaded with lifetime 600, and its tasks stay in
        // m_lstCreateRoleTsk until UnLoadCreatePreloadRes.
        var allData = Shark.DataInstance<Shark.Tab_CreatePlayer>.Instance.ListData;
        for (int i = 0; i < allData.Count; i++)
        {
            PreloadCreatePlayer(allData[i], 600);
        }
    }

    //全部预加载拉完
    public bool LoadFinished()
    {
        // Starts true, so an empty list, as outside AB mode where no task is created, reports
        // finished; the first unfinished task ends the scan.
        bool bfinished = true;

        for (int i = 0; i < m_lstTask.Count; i++)
        {
            if (!m_lstTask[i].Finished)
            {
                bfinished = false;
                break;
            }
        }

        return bfinished;
    }

    /// <summary>
    /// 预加载资源
    /// </summary>
    /// <param name="strPath">Folder/File这种格式</param>
    /// <returns>非AB模式返回null</returns>
    PreloadRsTask AddPreloadTask(string strPath, int nLifeTime = 5)
    {
        // The null return outside AB mode is what the callers' null checks rely on; the lifetime
        // defaults to 5 when not given.
        PreloadRsTask pTask = null;
        if (!GameManager.gameManager.ABManager.IsABMod)
            return pTask;

        pTask = new PreloadRsTask(strPath, nLifeTime);
        if (pTask != null)
        {
            GameManager.gameManager.ABManager.AddLoadTask(pTask);
        }
        return pTask;
    }

    public void PreloadCreatePlayer(Shark.Tab_CreatePlayer data, int nLifeTime = 5)
    {
        if (data == null)
        {
            return;
        }

        PreloadRsTask tmpTsk = null;

        // Model and sound are looked up independently, so a missing model row still lets the sound
        // be preloaded, and the reverse.
        Shark.Tab_CharModel vModelInfo = DataInstance<Shark.Tab_CharModel>.Instance.GetDataById(data.CharModelID);
        if (vModelInfo != null)
        {
            tmpTsk = AddPreloadTask(vModelInfo.ResPath, nLifeTime);
            if (tmpTsk != null)
            {
                m_lstCreateRoleTsk.Add(tmpTsk);
            }
        }

        Shark.Tab_Sounds vSound = DataInstance<Shark.Tab_Sounds>.Instance.GetDataById(data.SoundID);
        if (vSound != null)
        {
            tmpTsk = AddPreloadTask(vSound.FullPathName, nLifeTime);
            if (tmpTsk != null)
            {
                m_lstCreateRoleTsk.Add(tmpTsk);
            }
        }
    }


    public void UnLoadCreatePreloadRes()
    {
        for (int i = 0; i < m_lstCreateRoleTsk.Count; i++)
        {
            // Tasks without a loader or bundle info are skipped here but still dropped by the
            // Clear below.
            if (m_lstCreateRoleTsk[i].m_ABLoader != null && m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo != null)
            {
                // Lowers the child bundles' lifetime and the bundle's own minimum lifetime to 1,
                // replacing the 600 given when they were queued.
                m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
                m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo.minLifeTime = 1;
            }
        }

        m_lstCreateRoleTsk.Clear();
    }

    /// <summary>
    /// 动作播放的预加载特效
    /// </summary>
    public void PreloadEffectForAnim(int nAnimId, int nLifeTime = 5)
    {
        var vAnimInfo = DataInstance<Tab_Animation>.Instance.GetDataById(nAnimId);
        if (vAnimInfo == null)
        {
            return;
        }

        // These effect tasks use the given lifetime but are not kept in any list.
        for (int i = 0; i < vAnimInfo.StartEffectList.Count; i++)
        {
            var vEffectInfo = DataInstance<Tab_Effect>.Instance.GetDataById(vAnimInfo.StartEffectList[i]);
            if (vEffectInfo != null)
            {
                AddPreloadTask(vEffectInfo.Path, nLifeTime);
            }
        }
    }


    public void PreloadCharSelect(int nId)
    {
        // systemMemorySize is in megabytes, so devices reporting 1300 MB or less skip
        // character-select preloading entirely.
        if (SystemInfo.systemMemorySize <= 1300)
        {
            return;
        }
        var vCreatePlayer = Shark.DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nId);

        if (vCreatePlayer == null)
        {
            return;
        }

        PreloadRsTask tmpTsk = null;

        //模型资源
        Tab_CharModel vModelInfo = DataInstance<Tab_CharModel>.Instance.GetDataById(vCreatePlayer.CharModelID);
        if (vModelInfo != null)
        {
            // Model and start effects use lifetime 600 and are kept so that ResetPreloadCharSelect
            // can later lower them to 5.
            tmpTsk = AddPreloadTask(vModelInfo.ResPath, 600);
            if (tmpTsk != null)
            {
                m_lstCharSelectTsk.Add(tmpTsk);
            }
        }

        //播放资源
        Tab_Animation vAnimInfo = DataInstance<Tab_Animation>.Instance.GetDataById(vCreatePlayer.ShowAniID);
        if (vAnimInfo != null)
        {
            for (int i = 0; i < vAnimInfo.StartEffectList.Count; i++)
            {
                Tab_Effect vEffectInfo = DataInstance<Tab_Effect>.Instance.GetDataById(vAnimInfo.StartEffectList[i]);
                if (vEffectInfo != null)
                {
                    tmpTsk = AddPreloadTask(vEffectInfo.Path, 600);
                    if (tmpTsk != null)
                    {
                        m_lstCharSelectTsk.Add(tmpTsk);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Preloads, with the given lifetime, the model, the animation's start effects and sound, the
    /// start and end effects, and each listed skill's resources for one blood-possessed model row.
    /// </summary>
    void PreloadBloodProcess(int nId, int nLiftTime)
    {
        var vBloodPossModel = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(nId);
        Tab_CharModel vCModel = null;
        Tab_Animation vAnim = null;

        if (vBloodPossModel != null)
        {
            //模型资源
            vCModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vBloodPossModel.CharModelID);
            if (vCModel != null)
            {
                AddPreloadTask(vCModel.ResPath, nLiftTime);
            }

            //播放资源
            Tab_Effect vEffectData = null;
            vAnim = DataInstance<Tab_Animation>.Instance.GetDataById(vBloodPossModel.AnimID);
            if (vAnim != null)
            {
                for (int i = 0; i < vAnim.StartEffectList.Count; i++)
                {
                    vEffectData = DataInstance<Tab_Effect>.Instance.GetDataById(vAnim.StartEffectList[i]);
                    if (vEffectData != null)
                    {
                        AddPreloadTask(vEffectData.Path, nLiftTime);
                    }
                }
                var vSound = DataInstance<Tab_Sounds>.Instance.GetDataById(vAnim.SoundID);
                if (vSound != null)
                {
                    AddPreloadTask(vSound.FullPathName, nLiftTime);
                }
            }

            vEffectData = DataInstance<Tab_Effect>.Instance.GetDataById(vBloodPossModel.EffectID);
            if (vEffectData != null)
            {
                AddPreloadTask(vEffectData.Path, nLiftTime);
            }

            vEffectData = DataInstance<Tab_Effect>.Instance.GetDataById(vBloodPossModel.EndEffectID);
            if (vEffectData != null)
            {
                AddPreloadTask(vEffectData.Path, nLiftTime);
            }

            for (int i = 0; i < vBloodPossModel.SkillIDList.Count; i++)
            {
                // Skills here use the blood-possessed model's animation folder, not the player's
                // own character model.
                PreloadSkillRelate(vBloodPossModel.SkillIDList[i], vCModel.AnimPath);
            }
        }
    }

    /// <summary>
    /// 预加载登录界面需要的资源
    /// </summary>
    public void PreLoadLoginUI()
    {
        var vUIData = DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(31);
        if (vUIData != null)
        {
            AddPreloadTask("UI/" + vUIData.Path);
        }
    }

    /// <summary>
    /// 角色选择界面需要加载的背景
    /// </summary>
    public void PreLoadSelectRoleUI()
    {
        var vUIData = DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(90);
        if (vUIData != null)
        {
            AddPreloadTask("UI/" + vUIData.Path, 30);
        }
    }

    /// <summary>
    /// 预加载主界面资源
    /// </summary>
    public void PreLoadMainUI()
    {
        //主界面，长驻内存
        var vUIData = DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(28);
        if (vUIData != null)
        {
            AddPreloadTask("UI/" + vUIData.Path, -1);
        }

        //聊天小界面，长驻内存
        var vChatData = DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(34);
        if (vChatData != null)
        {
            AddPreloadTask("UI/" + vChatData.Path, -1);
        }

        //跑马灯，长驻内存
        var vMarqueeData = DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(76);
        if (vMarqueeData != null)
        {
            AddPreloadTask("UI/" + vMarqueeData.Path, -1);
        }

        var vCachedData = DataInstance<Shark.Tab_Effect>.Instance.GetDataById(304);
        if (vCachedData != null)
        {
            AddPreloadTask(vCachedData.Path, -1);
        }
    }

    //重置角色选择界面的生命周期
    public void ResetPreloadCharSelect()
    {
        for (int i = 0; i < m_lstCharSelectTsk.Count; i++)
        {
            if (m_lstCharSelectTsk[i].ABLoader != null && m_lstCharSelectTsk[i].ABLoader.bundleInfo != null)
            {
                // Only the bundle's own minimum lifetime is set to 5; child lifetimes are not
                // reset, unlike in the create-role and movie unloads.
                m_lstCharSelectTsk[i].ABLoader.bundleInfo.minLifeTime = 5;
            }
        }

        m_lstCharSelectTsk.Clear();
    }

    //预加载loading的背景
    public void PreloadLoadingBGTex(string path)
    {
        AddPreloadTask(path, 10);
    }

    public void PreLoadLoadingEffectUI()
    {
        var vUIData = DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(145);
        if (vUIData != null)
        {
            AddPreloadTask("UI/" + vUIData.Path, 10);
        }
    }

    public void PreLoadUILoading()
    {
        var vUIData = DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(32);
        if (vUIData != null)
        {
            AddPreloadTask("UI/" + vUIData.Path, -1);
        }
    }

    /// <summary>
    /// 预加载所有技能的资源，为了战斗加载的时候不卡顿所准备的资源
    /// </summary>
    public void PreloadAllSkillResouce()
    {
        // Resolves occupation, then role base attributes, then character model; a missing row at
        // any step returns before any skill is queued.
        var vMenpaiData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(
            GameManager.Instance.PlayerDataPool.AttrData.MenPai);

        if (vMenpaiData == null)
        {
            return;
        }

        var vRoleAttr = Shark.DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vMenpaiData.RoleBaseId);
        if (vRoleAttr == null)
        {
            return;
        }

        var vCharModel = Shark.DataInstance<Tab_CharModel>.Instance.GetDataById(vRoleAttr.CharModelID);
        if (vCharModel == null)
        {
            return;
        }

        for (int i = 0; i < vMenpaiData.SkillList.Count; i++)
        {
            PreloadSkillRelate(vMenpaiData.SkillList[i], vCharModel.AnimPath);
        }

        // MenPai divided by 10 selects the blood-possessed row, so MenPai 23 gives row 2,
        // preloaded with lifetime -1.
        PreloadBloodProcess(GameManager.Instance.PlayerDataPool.AttrData.MenPai / 10, -1);
    }

    /// <summary>
    /// 预加载技能相关的内容（特效，音效）
    /// </summary>
    void PreloadSkillRelate(int nId, string strAnimPath)
    {
        var vSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(nId);
        if (vSkillEx == null)
        {
            return;
        }

        var vAnimInfo = DataInstance<Tab_Animation>.Instance.GetDataById(vSkillEx.SatrtMotionId);
        if (vAnimInfo == null)
        {
            return;
        }

        //找到动作，动作里的那个频率挺高的
        AddPreloadTask(strAnimPath + "/" + vAnimInfo.AinmName, -1);

        // Integer division groups occupations by tens: MenPai 12 or 25 gives 1 or 2 and takes the
        // shared animation branch, 31 gives 3 and takes the sex-specific table, and any other
        // result queues only the clip above.
        var menpaiID = GameManager.Instance.PlayerDataPool.AttrData.MenPai / 10;

        switch (menpaiID)
        {
            case 1:
            case 2:
            {
                for (int i = 0; i < vAnimInfo.StartEffectList.Count; i++)
                {
                    Tab_Effect vEffectInfo = DataInstance<Tab_Effect>.Instance.GetDataById(vAnimInfo.StartEffectList[i]);
                    if (vEffectInfo != null)
                    {
                        AddPreloadTask(vEffectInfo.Path, -1);
                    }
                }

                Tab_Sounds vSoundData = DataInstance<Tab_Sounds>.Instance.GetDataById(vAnimInfo.SoundID);
                if (vSoundData != null)
                {
                    AddPreloadTask(vSoundData.FullPathName, -1);
                }
            }
                break;
            case 3:
            {
                //性别区分章
                var sexDis = DataInstance<Tab_SexDistinction>.Instance.GetDataById(vSkillEx.SatrtMotionId);
                if (sexDis == null)
                {
                    break;
                }

                List<int> lstef = null;
                //开始音效
                int nSoundIdstart = -1;

                // Sex 1 selects the male lists and 2 the female ones; any other value leaves the
                // list null and the sound id at -1, so only a lookup of sound -1 follows.
                if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
                {
                    lstef = sexDis.MaleStartEffectList;
                    nSoundIdstart = sexDis.MaleSoundID;
                }
                else if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 2)
                {
                    lstef = sexDis.FemaleStartEffectList;
                    nSoundIdstart = sexDis.FemaleSoundID;
                }

                if (lstef != null)
                {
                    for (int i = 0; i < lstef.Count; i++)
                    {
                        var vEffectInfo = DataInstance<Tab_Effect>.Instance.GetDataById(lstef[i]);
                        if (vEffectInfo != null)
                        {
                            AddPreloadTask(vEffectInfo.Path, -1);
                        }
                    }
                }

                // Runs even when no list was chosen; whether a sound is queued depends only on id
                // nSoundIdstart finding a row.
                var vSd = DataInstance<Tab_Sounds>.Instance.GetDataById(nSoundIdstart);
                if (vSd != null)
                {
                    AddPreloadTask(vSd.FullPathName, -1);
                }
            }
                break;
        }
    }

    public void PreloadNewbornRes()
    {
        //门派
        int nMenpai = GameManager.Instance.PlayerDataPool.AttrData.MenPai;
        var vLst = DataInstance<Tab_Preload>.Instance.ListData;

        Tab_Preload vData = null;

        for (int i = 0; i < vLst.Count; i++)
        {
            vData = vLst[i];
            // A row is queued only if it is marked newborn and its MenPaiId is -1, which matches
            // every occupation, or equals the player's.
            if (vData.IsNewborn)
            {
                if (vData.MenPaiId == -1 || vData.MenPaiId == nMenpai)
                {
                    AddPreloadTask(vData.Path, 600);
                }
            }
        }
    }

    public void PreloadMountAnim(Shark.Tab_CharMount vMountInfo)
    {
        var vModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vMountInfo.ModelId);
        // Animation id 1 supplies the clip name and the mount's model supplies the folder; both
        // rows must exist or nothing is queued.
        var vStandAnim = DataInstance<Shark.Tab_Animation>.Instance.GetDataById(1);
        if (vModel == null || vStandAnim == null)
        {
            return;
        }
        AddPreloadTask(vModel.AnimPath + "/" + vStandAnim.AinmName, 10);
    }

    /// <summary>
    /// 预加载视频
    /// </summary>
    public void PreloadMov(int id)
    {
        // Any positive MovStatu skips movie preloading.
        if (GameManager.gameManager.PlayerDataPool.InheritData.MovStatu > 0)
        {
            return;
        }

        var vStoryAnim = DataInstance<Tab_StoryAnimation>.Instance.GetDataById(id);
        if (vStoryAnim == null)
        {
            return;
        }

        // Id 5 gives Prefab/Story/5/Sequence; with IsOccupationDiff, MenPai 21 and Sex 2 it gives
        // Prefab/Story/5_21_02/Sequence, because "_0" precedes the sex digit.
        bool bDiff = vStoryAnim.IsOccupationDiff;
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("Prefab/Story/");
        sb.Append(id);
        if (bDiff)
        {
            sb.Append("_");
            sb.Append(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
            sb.Append("_0");
            sb.Append(GameManager.gameManager.PlayerDataPool.AttrData.Sex);
        }
        sb.Append("/Sequence");
        var strPath = sb.ToString();
        MyStrBuilder.Recycle(sb);

        // Queued with lifetime -1 and kept so that UnLoadMov can lower it to 1.
        var vTask = AddPreloadTask(strPath, -1);

        if (vTask != null)
        {
            m_lstMov.Add(vTask);
        }
    }

    /// <summary>
    /// 播放完视频后取消预加载
    /// </summary>
    public void UnLoadMov()
    {
        // Releases movie bundles the same way UnLoadCreatePreloadRes releases create-role ones:
        // child and own lifetimes drop to 1, and the list is cleared even for tasks with no loaded
        // bundle.
        for (int i = 0; i < m_lstMov.Count; i++)
        {
            if (m_lstMov[i].m_ABLoader != null && m_lstMov[i].m_ABLoader.bundleInfo != null)
            {
                m_lstMov[i].m_ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
                m_lstMov[i].m_ABLoader.bundleInfo.minLifeTime = 1;
            }
        }

        m_lstMov.Clear();
    }
}
