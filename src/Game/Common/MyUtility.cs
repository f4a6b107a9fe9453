namespace Shark
{
    /// <summary>Combat-power helpers.</summary>
    public static class MyUtility
    {
        /// <summary>The combat power that nValue more of the attribute adds (Tab_AttrPowerBase ratio).</summary>
        public static long CalcCombatPowerByAdd(int nValue, int nAttrId)
        {
            Tab_AttrPowerBase tab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nAttrId);
            if (tab == null)
            {
                return 0;
            }
            return (long)(nValue * tab.Ratio);
        }
    }
}
