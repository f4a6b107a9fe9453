using System;

namespace Shark
{
    /// <summary>
    /// Refresh periods on the server clock. A limited count is kept by the server as period * 100 + count; the key of the
    /// current period is what the callers compare the stored period with.
    /// </summary>
    public static class TimeCheckHelp
    {
        private static readonly DateTime s_Origin = new DateTime(1970, 1, 1);

        public static DateTime ServerNow
        {
            get { return new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond); }
        }

        /// <summary>The key of the period that holds now; -1 for a count that never refreshes or before the stored time.</summary>
        public static int CheckRefreshTime(int nRecordTime, ERefreshType eType)
        {
            if (nRecordTime < 0)
            {
                return -1;
            }
            return GetPeriodKey(ServerNow, eType);
        }

        public static int GetPeriodKey(DateTime vTime, ERefreshType eType)
        {
            switch (eType)
            {
                case ERefreshType.Daily:
                    return (int)(vTime.Date - s_Origin).TotalDays;
                case ERefreshType.DailyAtFive:
                    return (int)(vTime.AddHours(-5).Date - s_Origin).TotalDays;
                case ERefreshType.Weekly:
                    return GetWeekKey(vTime);
                case ERefreshType.Month:
                    return vTime.Year * 100 + vTime.Month;
                case ERefreshType.Hour_12_18:
                    int nDay = (int)(vTime.Date - s_Origin).TotalDays;
                    return nDay * 3 + (vTime.Hour >= 18 ? 2 : vTime.Hour >= 12 ? 1 : 0);
                default:
                    return -1;
            }
        }

        /// <summary>The ShenYu salary period: the week (from Monday) that holds now.</summary>
        public static int GetShenYuRefreshTime()
        {
            return GetWeekKey(ServerNow);
        }

        /// <summary>True once nDays whole days have passed since the start date (day 1 is the start day itself).</summary>
        public static bool IsAfterDays(DateTime vStart, int nDays)
        {
            int nPassed = (int)(ServerNow.Date - vStart.Date).TotalDays + 1;
            return nPassed >= nDays;
        }

        // weeks since the Monday 1970-01-05
        private static int GetWeekKey(DateTime vTime)
        {
            int nDays = (int)(vTime.Date - s_Origin).TotalDays - 4;
            return nDays >= 0 ? nDays / 7 : -1;
        }
    }
}
