using System.Collections.Generic;

namespace Shark
{
    /// <summary>The missions the player holds and the server's mission data values (cooldowns, flags, counters) by id.</summary>
    public class MissionContainer
    {
        private readonly List<MissionUnit> m_MissionList = new List<MissionUnit>();
        private readonly Dictionary<int, int> m_MissionData = new Dictionary<int, int>();

        public List<MissionUnit> MissionList
        {
            get { return m_MissionList; }
        }

        public MissionUnit GetMissionById(int nMissionId)
        {
            return m_MissionList.Find(m => m.MissionId == nMissionId);
        }

        /// <summary>Adds the mission, or replaces the one with the same id.</summary>
        public void AddMission(MissionUnit unit)
        {
            int idx = m_MissionList.FindIndex(m => m.MissionId == unit.MissionId);
            if (idx >= 0)
            {
                m_MissionList[idx] = unit;
            }
            else
            {
                m_MissionList.Add(unit);
            }
        }

        public bool RemoveMission(int nMissionId)
        {
            return m_MissionList.RemoveAll(m => m.MissionId == nMissionId) > 0;
        }

        /// <summary>The value the server keeps under this id; 0 when it has sent none.</summary>
        public int GetMissionDataById(EMissionDataId eId)
        {
            int value;
            return m_MissionData.TryGetValue((int)eId, out value) ? value : 0;
        }

        public void SetMissionDataById(EMissionDataId eId, int nValue)
        {
            m_MissionData[(int)eId] = nValue;
        }

        public Games.Mission.MissionFlagSet MissionFlags
        {
            get { return m_MissionFlags; }
        }

        /// <summary>Whether the server has set this mission flag.</summary>
        public bool GetMissionFlagById(EMissionFlagId eId)
        {
            return m_MissionFlags.Get((int)eId);
        }

        public void SetMissionFlagById(EMissionFlagId eId, bool bValue)
        {
            m_MissionFlags.Set((int)eId, bValue);
        }

        private readonly Games.Mission.MissionFlagSet m_MissionFlags = new Games.Mission.MissionFlagSet();
    }
}
