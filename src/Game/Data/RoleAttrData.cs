/// <summary>The main player's role attributes.</summary>
public class RoleAttrData
{
    public int MenPai;
    public int m_Sex;
    public long CombatValue;
    public int Level;
    /// <summary>Physical and magic defence, the stat the AFK spot prompt matches.</summary>
    public int PMDefence;
    public int GoldAttackElectric;
    public int GoldDefenceElectric;
    public int GoldAttackForst;
    public int GoldDefenceForst;
    public int GoldAttackSnow;
    public int GoldDefenceSnow;
    public int GoldAttackIce;
    public int GoldDefenceIce;
    public int GoldAttackFire;
    public int GoldDefenceFire;
    public int GoldAttackThunder;
    public int GoldDefenceThunder;

    public int Sex
    {
        get { return m_Sex; }
        set { m_Sex = value; }
    }
}
