using System.Collections.Generic;

/// <summary>Windows waiting their turn to pop up (version hint, function openings), with their parameter, in order.</summary>
public class FuncEventManager
{
    private readonly List<KeyValuePair<int, object>> m_CacheEventQueue = new List<KeyValuePair<int, object>>();

    public List<KeyValuePair<int, object>> CacheEventQueue
    {
        get { return m_CacheEventQueue; }
    }

    public bool IsContainsCurList(int nUIId)
    {
        return m_CacheEventQueue.Exists(e => e.Key == nUIId);
    }

    public void AddCacheEventQueue(int nUIId, object param)
    {
        m_CacheEventQueue.Add(new KeyValuePair<int, object>(nUIId, param));
    }

    public const int VipExpiresTipId = 2002301;

    private bool m_bVipExpiresTold;

    // whether the VIP time is over; the player is told once, when bTip
    public bool CheckVIPExpires(bool bTip)
    {
        GameManager gm = GameManager.gameManager;
        long nEnd = gm != null ? gm.PlayerDataPool.VipEndTime : 0;
        bool bExpired = nEnd > 0 && ServerTimeHelper.CurServerTime >= nEnd;
        if (bExpired && bTip && !m_bVipExpiresTold)
        {
            m_bVipExpiresTold = true;
            Shark.MessageTipManager.ShowTips(VipExpiresTipId);
        }
        return bExpired;
    }
}
