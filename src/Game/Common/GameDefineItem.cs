namespace Shark
{
    /// <summary>
    /// Item and attribute rules.
    /// </summary>
    public static class GameDefineItem
    {
        /// <summary>
        /// Value of a paid (RMB) attribute at a level: it grows by one per level; outType is the attribute it adds to.
        /// </summary>
        public static long GetRMBAttrValue(EPropertyType eType, int nLevel, out EPropertyType outType)
        {
            switch (eType)
            {
                case EPropertyType.EProperty_RMB_AttackRecoverHpPerLvl:
                    outType = EPropertyType.EProperty_AttackRecoverHpRate;
                    break;
                case EPropertyType.EProperty_RMB_AttackIncDamage:
                    outType = EPropertyType.EProperty_DamageIncPercent;
                    break;
                default:
                    outType = EPropertyType.EProperty_Invalid;
                    return 0;
            }
            return nLevel > 0 ? nLevel : 0;
        }
    }
}
