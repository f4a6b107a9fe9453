/*
 * Lists missions as two parallel repeated int fields that are read by index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The missions the player holds: MissionIds[i] is of type MissionTypes[i] (EMission_Type).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDMission
    {
        /// <summary>
        /// Nothing here keeps MissionIds and MissionTypes the same length. Code that adds a mission
        /// must append to both in the same order so that index i still pairs them.
        /// </summary>
        private readonly List<int> _MissionIds = new List<int>();
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> MissionIds
        {
            get { return _MissionIds; }
        }

        private readonly List<int> _MissionTypes = new List<int>();
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> MissionTypes
        {
            get { return _MissionTypes; }
        }
    }
}
