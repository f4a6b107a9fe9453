/*
 * Holds a mission's id and type. The container matches and replaces missions by MissionId alone.
 */
namespace Shark
{
    /// <summary>One mission the player holds.</summary>
    public class MissionUnit
    {
        public int MissionId;
        public EMission_Type MissionType;

        public MissionUnit(int nMissionId, EMission_Type eType)
        {
            MissionId = nMissionId;
            MissionType = eType;
        }
    }
}
