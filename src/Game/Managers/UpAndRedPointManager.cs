using UnityEngine;

/// <summary>The up arrows and red dots: asks every panel to check its dots again at a steady interval.</summary>
public class UpAndRedPointManager
{
    private const float CheckInterval = 10f;

    private float m_NextCheckTime = CheckInterval;

    private bool m_WingCanLevelUp;

    /// <summary>Whether the wing can be promoted, broken through or an appearance wing unlocked, as last checked.</summary>
    public bool IsWingCanLevelUp
    {
        get { return m_WingCanLevelUp; }
    }

    public void CheckWingLevelUp()
    {
        WingData vWingData = GameManager.gameManager.PlayerDataPool.WingData;
        m_WingCanLevelUp = vWingData.CheckWingBreakBtnHint() || vWingData.CheckUnLockWingBtnHint();
    }

    public void Update()
    {
        if (Time.time < m_NextCheckTime)
        {
            return;
        }
        m_NextCheckTime = Time.time + CheckInterval;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }

    // the shop goods with a red point: free ones with stock left that the player's VIP level may buy
    private readonly System.Collections.Generic.HashSet<int> m_ShangChengCanBuy = new System.Collections.Generic.HashSet<int>();

    public void UpdateShangChengGoods(System.Collections.Generic.List<Shark.ShopGoodsInfo> goods)
    {
        m_ShangChengCanBuy.Clear();
        int nVip = GameManager.gameManager != null && GameManager.gameManager.PlayerDataPool != null ? GameManager.gameManager.PlayerDataPool.VipLvl : 0;
        for (int i = 0; i < goods.Count; i++)
        {
            Shark.ShopGoodsInfo info = goods[i];
            if (info.Price == 0 && info.Count != 0 && info.VipLvl <= nVip)
            {
                m_ShangChengCanBuy.Add(info.GoodsId);
            }
        }
    }

    public void UpdateShangChengGoodsCount(int nGoodsId, int nCount)
    {
        if (nCount == 0)
        {
            m_ShangChengCanBuy.Remove(nGoodsId);
        }
    }

    public bool CheckShangChengTab()
    {
        return m_ShangChengCanBuy.Count > 0;
    }

    public bool IsShangChengItemCanBuy(int nGoodsId)
    {
        return m_ShangChengCanBuy.Contains(nGoodsId);
    }

    /// <summary>Whether a recharge gift of the server-opening window can be claimed.</summary>
    public bool CheckRechargeGiftRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.KaiFuActivityData.CheckRechargeGiftRedPoint();
    }
}
