/// <summary>Ids of Tab_ShengLingBase: the ShengLings after ChengGao (8 to 10) carry skills.</summary>
public enum enSoulItemIndex
{
    ChengGao = 7,
    SanSheng = 8,
    HuiFu = 9,
    WuMo = 10,
}
