/// <summary>The mount's base attributes; the value is the attribute id of Tab_AttrPowerBase and the StrDictionary id of its name.</summary>
public enum AttriType
{
    PhysicMaxHP = 900,
    PhysicAttack = 901,
    PhysicDefence = 902,
    MoveSpeed = 903,
}
