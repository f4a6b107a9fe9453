/*
 * Keeps the player's VIP investment state and works out, from the server clock, whether the
 * investment is still running, which day of its 7-day cycle it is and which cycle number it is in,
 * and which reward table rows apply. VIPInvestStartTime holds a calendar day packed as yyyymmdd
 * (year times 10000, plus month times 100, plus day). A value of 0 means no investment, so the
 * date methods return false or -1. The reward lists come from the Tab_VIPInvestReward table,
 * filtered by player level or by RefreshType, and are sorted by DayNum. Clear zeroes every field,
 * which returns the object to that no-investment state.
 */
using System;
using System.Collections.Generic;
using Shark;
using Lidgren.Network;

public class VIPInvestData
{
    public int VIPInvestStartTime { get; set; }
    public int VIPInvestType { get; set; }
    public int InvestTags { get; set; }
    public int RefreshType { get; set; }
    public int ResidueInvestDays{ get; set; }

    /// <summary>
    /// Zeroing VIPInvestStartTime is what makes IsHaveVIPInvest return false and GetDayTags and
    /// GetZhouQi return -1 afterwards.
    /// </summary>
    public void Clear()
    {
        VIPInvestStartTime = 0;
        VIPInvestType=0;
        InvestTags = 0;
        RefreshType = 0;
        ResidueInvestDays = 0;
    }

    public bool IsHaveVIPInvest()
    {
        // A start value of 0 or below means no investment and skips the date decoding.
        if (VIPInvestStartTime > 0)
        {
            // Unpacks the yyyymmdd integer. Integer division takes the year, the middle two digits
            // give the month and the last two give the day.
            DateTime startDateTime = new DateTime(VIPInvestStartTime / 10000, (VIPInvestStartTime % 10000 / 100), VIPInvestStartTime % 100);
            // Type 0 runs for 28 days and every other type runs for 7 days, counted from the start
            // day.
            DateTime endDateTime = VIPInvestType == 0 ? startDateTime.AddDays(28) : startDateTime.AddDays(7);
            // CurServerTime is multiplied by 10000 because a DateTime tick is 100 ns, so one
            // millisecond is 10000 ticks; the server time is read as milliseconds since
            // DateTime.MinValue.
            DateTime curLoginTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
            // Both dates are repacked as yyyymmdd integers, so a plain integer comparison orders
            // them by calendar day and ignores the time of day.
            int curDateTime= curLoginTime.Year * 10000 + curLoginTime.Month * 100 + curLoginTime.Day;
            int endTime = endDateTime.Year * 10000 + endDateTime.Month * 100 + endDateTime.Day;

            // The end day itself already counts as expired, because the comparison is strict.
            if (curDateTime < endTime)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the position inside the current 7-day cycle, from 0 to 6. Example: 9 days after the
    /// start gives 9 % 7 = 2.
    /// </summary>
    public int GetDayTags()
    {
        if (VIPInvestStartTime > 0)
        {
            DateTime startDateTime = new DateTime(VIPInvestStartTime / 10000, (VIPInvestStartTime % 10000 / 100), VIPInvestStartTime % 100);
            DateTime curLoginTime= new DateTime(ServerTimeHelper.CurServerTime * 10000);
            // The time of day is dropped so that only whole calendar days are counted.
            DateTime curDateTime = new DateTime(curLoginTime.Year, curLoginTime.Month, curLoginTime.Day);
            TimeSpan startTimes = new TimeSpan(startDateTime.Ticks);
            TimeSpan curTimes = new TimeSpan(curDateTime.Ticks);
            // Duration() makes the span absolute, so a start day in the future is counted the same
            // way as one in the past.
            TimeSpan dif = curTimes.Subtract(startTimes).Duration();
            return dif.Days%7;
        }
        return -1;
    }
    
    /// <summary>
    /// Returns the 1-based cycle number. Example: 9 days after the start gives 9 / 7 + 1 = 2, and
    /// days 0 to 6 give 1.
    /// </summary>
    public int GetZhouQi()
    {
        if (VIPInvestStartTime > 0)
        {
            DateTime startDateTime = new DateTime(VIPInvestStartTime / 10000, (VIPInvestStartTime % 10000 / 100), VIPInvestStartTime % 100);
            DateTime curLoginTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
            DateTime curDateTime = new DateTime(curLoginTime.Year, curLoginTime.Month, curLoginTime.Day);
            TimeSpan startTimes = new TimeSpan(startDateTime.Ticks);
            TimeSpan curTimes = new TimeSpan(curDateTime.Ticks);
            TimeSpan dif = curTimes.Subtract(startTimes).Duration();
            return dif.Days/7+1;
        }
        return -1;
    }

    /// <summary>
    /// Collects the reward rows whose level range contains the player's current level, with both
    /// ends inclusive.
    /// </summary>
    public List<Tab_VIPInvestReward> GetNoOpenGiftList()
    {
        List<Tab_VIPInvestReward> giftList=new List<Tab_VIPInvestReward>();
        List<Tab_VIPInvestReward> totalList = DataInstance<Tab_VIPInvestReward>.Instance.ListData;
        for (int i = 0; i < totalList.Count; i++)
        {
            Tab_VIPInvestReward data = totalList[i];
            // A MaxLvlLimit of -1 means the row has no upper level bound, so only MinLvlLimit is
            // checked.
            if (data.MaxLvlLimit != -1)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= data.MinLvlLimit&& GameManager.gameManager.PlayerDataPool.AttrData.Level <= data.MaxLvlLimit)
                {
                    giftList.Add(data);
                }
            }
            else
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >=  data.MinLvlLimit)
                {
                    giftList.Add(data);
                }
            }
        }
        // Sorts ascending by DayNum. The comparer subtracts the two values, so a row with a
        // smaller DayNum comes first.
        giftList.Sort((left,right)=>left.DayNum-right.DayNum);
        return giftList;
    }

    /// <summary>
    /// Keeps only the table rows whose RefreshType equals this object's RefreshType. A stored value
    /// of 0 is treated as 1, and any value outside 0 to 10 produces an empty list.
    /// </summary>
    public List<Tab_VIPInvestReward> GetCurGiftList()
    {
        List<Tab_VIPInvestReward> giftList=new List<Tab_VIPInvestReward>();
        List<Tab_VIPInvestReward> totalList = DataInstance<Tab_VIPInvestReward>.Instance.ListData;
        for (int i = 0; i < totalList.Count; i++)
        {
            Tab_VIPInvestReward data = totalList[i];
            if (RefreshType==0||RefreshType==1)
            {
                if (data.RefreshType==1)    {giftList.Add(data);}
            }else if (RefreshType==2)
            {
                if (data.RefreshType==2)    {giftList.Add(data);}
            }else if (RefreshType==3)
            {
                if (data.RefreshType==3)    {giftList.Add(data);}
            }else if (RefreshType==4)
            {
                if (data.RefreshType==4)    {giftList.Add(data);}
            }else if (RefreshType==5)
            {
                if (data.RefreshType==5)    {giftList.Add(data);}
            }else if (RefreshType==6)
            {
                if (data.RefreshType==6)    {giftList.Add(data);}
            }else if (RefreshType==7)
            {
                if (data.RefreshType==7)    {giftList.Add(data);}
            }else if (RefreshType==8)
            {
                if (data.RefreshType==8)    {giftList.Add(data);}
            }else if (RefreshType==9)
            {
                if (data.RefreshType==9)    {giftList.Add(data);}
            }else if (RefreshType==10)
            {
                if (data.RefreshType==10)    {giftList.Add(data);}
            }
        }           
        giftList.Sort((left,right)=>left.DayNum-right.DayNum);
        return giftList;
    }
}
