using System;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>The main player entering the world: the public tables are read on the first entry; makes its object when there is none and fills its attributes and missions; the entry after the role selection leaves the login windows and loads the role's scene.</summary>
public class GC_SyncMainPlayerHandler
{
    public static void Execute(object msg)
    {
        GC_SyncMainPlayer data = msg as GC_SyncMainPlayer;
        if (data == null)
        {
            return;
        }
        if (!GameManager.IsFinishReadPublicTxt)
        {
            ResourceManager.LoadOnlyPublicTxtFunc();
            GameManager.gameManager.InitAfterLoadPublicTxt();
        }
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null)
        {
            player = ComponentFactory.Inst.CheckAndCreateComponent<Obj_MainPlayer>(new GameObject("MainPlayer"));
            Singleton<ObjManager>.Instance.MainPlayer = player;
        }
        player.GUID = data.Guid;
        player.MenPai = data.MenPai;
        player.BaseAttr.RoleName = data.RoleName;
        player.BaseAttr.Level = data.Level;

        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        pool.MainPlayerBaseAttr.RoleName = data.RoleName;
        pool.MainPlayerBaseAttr.Level = data.Level;
        pool.AttrData.Level = data.Level;
        pool.AttrData.MenPai = data.MenPai;
        pool.AttrData.Sex = data.Sex;
        pool.AttrData.CombatValue = data.CombatValue;
        pool.VipLvl = data.VipLvl;
        if (data.ServerIdSpecified)
        {
            GameManager.gameManager.LoginInfo.AccData.m_nServerId = data.ServerId;
        }
        if (data.Mission != null)
        {
            MissionContainer missions = GameManager.gameManager.MissionManager.Missions;
            missions.MissionList.Clear();
            int nCount = Math.Min(data.Mission.MissionIds.Count, data.Mission.MissionTypes.Count);
            for (int i = 0; i < nCount; i++)
            {
                missions.AddMission(new MissionUnit(data.Mission.MissionIds[i], (EMission_Type)data.Mission.MissionTypes[i]));
            }
        }
        PlayerPreferenceData.CurGuid = data.Guid;
        PlayerPreferenceData.RoleName = data.RoleName;
        PlayerPreferenceData.LastLevel = data.Level;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerLevel);
        if (LoadingWindow.IsFirst && data.SceneIdSpecified)
        {
            LoadingWindow.IsFirst = false;
            UIManager.Instance().Reset(); // the login scene's windows go, as on the way back to login
            LoadingWindow.LoadScene((GameDefine_Globe.SCENE_DEFINE)data.SceneId);
        }
    }
}
