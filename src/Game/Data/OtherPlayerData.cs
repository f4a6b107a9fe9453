using System.Collections.Generic;

namespace Games.RoleData
{
    /// <summary>Base attributes of the other players seen, by guid.</summary>
    public class OtherPlayerData
    {
        private readonly Dictionary<long, BaseAttr> m_Players = new Dictionary<long, BaseAttr>();

        public Dictionary<long, BaseAttr> Players
        {
            get { return m_Players; }
        }

        public void CleanUp()
        {
            m_Players.Clear();
        }
    }
}
