using System.Collections.Generic;

/// <summary>The store purchases: paid orders are verified once each, in a batch when the game enters the world.</summary>
public class BillingManager
{
    private readonly HashSet<int> m_VerifiedOrders = new HashSet<int>();

    public int VerifiedCount
    {
        get { return m_VerifiedOrders.Count; }
    }

    // marks each paid order of the store not verified yet as verified; returns how many were new
    public int BatchPaymentVerify()
    {
        int nNew = 0;
        foreach (PayOrder order in ChanConnector.Orders)
        {
            if (order.paid && m_VerifiedOrders.Add(order.orderId))
            {
                LogModule.DebugLog("payment verified: order " + order.orderId + " " + order.productName);
                nNew++;
            }
        }
        return nNew;
    }
}
