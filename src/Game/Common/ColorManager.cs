using System.Collections.Generic;

/// <summary>
/// NGUI colour codes ("[rrggbb]") of item qualities, counts and costs, and of equipment extra attributes.
/// </summary>
public class ColorManager
{
    /// <summary>By item quality: 0 none, 1 white, 2 green, 3 blue, 4 purple, 5 orange, 6 red, 7 gold, 8 pink.</summary>
    public static readonly string[] ItemQualityColor =
    {
        "[ffffff]", "[ffffff]", "[3ee45b]", "[3ba8ff]", "[d25bff]", "[ff9c00]", "[ff3b3b]", "[ffe14a]", "[ff6ec7]"
    };

    /// <summary>[0] enough money, [1] not enough.</summary>
    public static readonly string[] UINeedGoldColor = { "[ffffff]", "[ff3b3b]" };

    /// <summary>[0] enough items, [1] not enough.</summary>
    public static readonly string[] UIItemNumColor = { "[3ee45b]", "[ff3b3b]" };

    private const int FirstExAttrQuality = 3;
    private const int ExAttrPerQuality = 2;

    private readonly List<string> m_ExAttrColors = new List<string>();

    public void InitColor()
    {
        m_ExAttrColors.Clear();
        for (int i = FirstExAttrQuality; i < ItemQualityColor.Length; i++)
        {
            m_ExAttrColors.Add(ItemQualityColor[i]);
        }
    }

    /// <summary>Colour of an equipment's extra attribute: every two slots go one quality up, from blue.</summary>
    public string GetAttrColor(Games.Item.CItem vItem, int nIdx)
    {
        if (vItem == null || vItem.ItemId < 0 || nIdx < 0 || m_ExAttrColors.Count == 0)
        {
            return ItemQualityColor[1];
        }
        int nRank = nIdx / ExAttrPerQuality;
        return m_ExAttrColors[nRank < m_ExAttrColors.Count ? nRank : m_ExAttrColors.Count - 1];
    }
}
