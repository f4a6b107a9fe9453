/*
 * Wraps one repeated member, tag 1, of SoulPowerDataUnit entries; the list exists from
 * construction and has no setter, so it is never null.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The player's unlocked soul-power points.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDSoulPowerData
    {
        private readonly List<SoulPowerDataUnit> _PowerDataUnit = new List<SoulPowerDataUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SoulPowerDataUnit")]
        public List<SoulPowerDataUnit> PowerDataUnit
        {
            get { return _PowerDataUnit; }
        }
    }
}
