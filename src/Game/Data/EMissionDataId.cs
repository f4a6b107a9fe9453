namespace Shark
{
    /// <summary>Ids of the server's mission data values; tables give others as plain numbers.</summary>
    public enum EMissionDataId
    {
        EMD_GuaJiGameSet = 1,
        EMD_KaiFuPaiHang = 2900,
        EMD_VietnamReview = 2901,
        EMD_TotalRechargeMoney = 2902,
        EMD_RechargeReward = 2903,
        EMD_ShenYuRechargeYuanBao = 2904,
        EMD_ShenYuConsumeYuanBao = 2905,
        EMD_ShenYuFengLu = 2906,
        EMD_ShenMoJiangYuBuyCount = 2500,
        // the repeatable missions' find-reward counts: ids 3001 to 3030, the last one not counted
        EMDAP_RepeatableMission1 = 3001,
        EMDAP_RepeatableMission30 = 3030,
    }
}
