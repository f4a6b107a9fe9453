/*
 * Wraps one SMDAchievementUnitData as optional field 1 with a private backing field and no flag,
 * so null marks an absent unit.
 */
namespace Shark
{
    /// <summary>One achievement's new progress or status.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2534)]
    public class GC_UpdateAchievement
    {
        private SMDAchievementUnitData _Unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDAchievementUnitData Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
    }
}
