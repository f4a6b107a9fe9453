using System.Collections.Generic;

namespace Shark
{
    /// <summary>The main player's missions and mission data, filled from the server.</summary>
    public class MissionManager
    {
        private readonly MissionContainer m_Missions = new MissionContainer();

        public MissionContainer Missions
        {
            get { return m_Missions; }
        }

        /// <summary>The missions of one type in the order they were taken; the list comes from MyListPool and goes back there.</summary>
        public List<MissionUnit> GetMissionsByType(EMission_Type eType)
        {
            List<MissionUnit> list = MyListPool<MissionUnit>.Get();
            foreach (MissionUnit unit in m_Missions.MissionList)
            {
                if (unit.MissionType == eType)
                {
                    list.Add(unit);
                }
            }
            return list;
        }
    }
}
