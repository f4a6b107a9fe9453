/*
 * Requests rank lists from the server and turns the replies into client events. GetRankList sends
 * a CG_RankListAsk. OnGetRankList looks the rank type up in Tab_RankBase and picks an update event
 * by its ShowType. OnUpdatePlayerRankInfo wraps a player-view message in the read-only
 * RankPlayerInfo struct before firing it.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Text;

public class RankManager
{
    /// <summary>
    /// Starts at 0; Cleaer resets it to -1.
    /// </summary>
    public int CacheRankeBaseId { get; set; }

    /// <summary>
    /// 清空一些缓存信息
    /// </summary>
    public void Cleaer()
    {
        CacheRankeBaseId = -1;
    }

    public void GetRankList(int nRankType,int nGroup = 0)
    {
        // The search notice is switched off before every request; OnGetRankList may switch it back
        // on when the reply holds at most one entry.
        CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse);
        
        CG_RankListAsk rankListAks = new CG_RankListAsk();
        rankListAks.Group = nGroup;
        rankListAks.Id = nRankType;
        NetworkSystem.Instance.SendMessage(rankListAks);
    }

    public void OnGetRankList(int nRankType,int nGroupId, List<SMDRankUnit> vList)
    {
        // Lists with 0 or 1 entries fire the 'true' notice event and lists with two or more fire
        // the 'false' one, so a single-entry list counts like an empty one here.
        if (vList.Count > 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse);    
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeTrue);    
        }
        // An unknown rank type returns here, before both the switch and the 300/301 check below,
        // so no update event fires at all.
        var vRankData = DataInstance<Tab_RankBase>.Instance.GetDataById(nRankType);
        if (vRankData == null)
        {
            return;
        }

        // ShowType 0 and 1 fire the same event, 2 also passes the group id, and 3 passes only the
        // list; any other value fires nothing from this switch.
        switch (vRankData.ShowType)
        {
            case 0:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankList, nRankType, vList);
                break;
            }
            case 1:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankList, nRankType,vList);
                break;
            }
            case 2:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerSmallRankingList,nRankType,nGroupId,vList);
                break;
            }
            case 3:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhuQueRankList,vList);
                break;
            }
        }

        // Rank types 300 and 301 get Event_UpdateRankList whatever their ShowType, so with
        // ShowType 0 or 1 that event fires twice.
        if (nRankType == 301
            || nRankType == 300)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankList, nRankType, vList);
        }
    }

    public void OnUpdatePlayerRankInfo(GC_RankViewPlayerInfo msg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankPlayerInfo, new RankPlayerInfo(msg));
    }
    
    /// <summary>
    /// Read-only snapshot of one GC_RankViewPlayerInfo message; the constructor renames fighting to
    /// combatPower and WarPetTableId to warPet.
    /// </summary>
    public struct RankPlayerInfo
    {
        public readonly int rankId;
        public readonly long guid;              //角色的guid
        public readonly long combatPower;       //角色的战力
        public readonly int horse; //坐骑模型ID
        public readonly int occupation;       //职业
        public readonly int wing;             //翅膀模型ID
        public readonly List<ChatShowEquip> otherEquipList; //装备列表
        public readonly int starSoul;          
        public readonly int warPet;
        public readonly int onLineState;        
        public readonly SMDKneadFaceFinalData kneadFaceFinalData;       
        public readonly List<AvatarColorInfo> avatarColorInfos;          
        public readonly int ClothModelID;                                
        public readonly int WeaponModelID;                               
        public readonly int HairModelID;    
        public readonly int Sex;

        public RankPlayerInfo(GC_RankViewPlayerInfo msg)
        {
            rankId = msg.rankId;
            guid = msg.guid;
            combatPower = msg.fighting;
            horse = msg.horse;
            occupation = msg.occupation;
            wing = msg.wing;
            otherEquipList = msg.OtherEquipList;
            starSoul = msg.starSoul;
            onLineState = msg.onlineState;
            kneadFaceFinalData = msg.KneadFaceFinalData;   
            avatarColorInfos = msg.AvatarColorInfo;   
            ClothModelID = msg.ClothModelID;
            WeaponModelID = msg.WeaponModelID;
            HairModelID = msg.HairModelID;    
            Sex = msg.Sex;
            warPet = msg.WarPetTableId;
        }
    }
    static public string GetZuoJiName(Tab_PetBase vPetData)
    {
        // For level 5 it yields the step name followed directly by "Lv.5" with no separator;
        // ToString must run before the builder goes back to the pool.
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append(Utils.GetStepName(vPetData.Step));
        sb.Append("Lv.");
        sb.Append(vPetData.Level);
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);

        return str;
    }

}
