using System.Collections.Generic;
using Shark;

/// <summary>Shop prices: what an item costs when bought with a money type (Tab_ShopItem rows).</summary>
public static class ShopHelper
{
    /// <summary>The money a shop item is paid with; the values are MONEYTYPE values.</summary>
    public enum ShopItemCostType
    {
        Diamond = (int)MONEYTYPE.MONEYTYPE_YUANBAO,
        BindDiamond = (int)MONEYTYPE.MONEYTYPE_BindYuanBao,
    }

    /// <summary>The price of one item bought with this money type, -1 when no shop sells it for that money.</summary>
    public static int GetItemMoneyCost(int nItemId, int nMoneyType)
    {
        List<Tab_ShopItem> list = DataInstance<Tab_ShopItem>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].ItemID == nItemId && list[i].MoneyType == nMoneyType)
            {
                return list[i].Price;
            }
        }
        return -1;
    }
}
