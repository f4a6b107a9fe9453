using System.Collections.Generic;
using Shark;

/// <summary>The damage numbers shown over the objects of the scene, and the board types loaded for them.</summary>
public static class DamageBoardManager
{
    private static readonly Dictionary<int, Tab_DamageBoardType> s_BoardTypes = new Dictionary<int, Tab_DamageBoardType>();
    private static readonly Dictionary<int, long> s_DamageDict = new Dictionary<int, long>();

    /// <summary>The damage shown so far, by object id.</summary>
    public static Dictionary<int, long> DamageDict
    {
        get { return s_DamageDict; }
    }

    public static Dictionary<int, Tab_DamageBoardType> BoardTypes
    {
        get { return s_BoardTypes; }
    }

    /// <summary>Loads the board types of Tab_DamageBoardType before the first hit of the scene.</summary>
    public static void PreloadDamageBoard()
    {
        s_BoardTypes.Clear();
        foreach (KeyValuePair<int, Tab_DamageBoardType> pair in DataInstance<Tab_DamageBoardType>.Instance.GetData())
        {
            s_BoardTypes[pair.Key] = pair.Value;
        }
    }

    public static void ClearDamageDictionary()
    {
        s_DamageDict.Clear();
    }
}
