using System;
using Shark;

/// <summary>The player's money of one type: sets it in the pool.</summary>
public class GC_UpdateMoneyHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateMoney data = msg as GC_UpdateMoney;
        if (data == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.Money.SetMoney(data.MoneyType, data.Value);
    }
}
