using System;
using System.Globalization;

namespace Shark
{
    /// <summary>Times written as digits (yyyyMMdd[HH[mm[ss]]]) in the configs.</summary>
    public static class TimeCheck
    {
        private static readonly string[] s_Formats = { "yyyyMMdd", "yyyyMMddHH", "yyyyMMddHHmm", "yyyyMMddHHmmss" };

        /// <summary>The local time the digits name; DateTime.MinValue when they name none.</summary>
        public static DateTime StartTimeForFixTrigerTypeByYerr(long nDigits)
        {
            DateTime vTime;
            if (DateTime.TryParseExact(nDigits.ToString(), s_Formats, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out vTime))
            {
                return vTime;
            }
            return DateTime.MinValue;
        }
    }
}
