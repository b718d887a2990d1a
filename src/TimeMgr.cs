/*
 * Stores a time in milliseconds and packs it as local time into a yyMMddHHmm integer. CurrTime is
 * converted to seconds and turned into local time, and each field is shifted into its own
 * two-digit slot.
 */
using System;

public class TimeMgr
{
    long m_lCurrTime;

    private static readonly TimeMgr s_Instance = new TimeMgr();

    /// <summary>
    /// 类实例
    /// </summary>
    public static TimeMgr Instance
    {
        get { return s_Instance; }
    }

    /// <summary>
    /// 当前时间（毫秒）
    /// </summary>
    public long CurrTime
    {
        get { return m_lCurrTime; }
        set { m_lCurrTime = value; }
    }

    /// <summary>
    /// Int(%Y%m%d%H%M)
    /// </summary>
    public int GetFromatTime()
    {
        DateTime dt = MathUtility.TransSrvTimeStampToLocalTime((int)(CurrTime/1000));
        int nTimeValue = dt.Minute + dt.Hour * 100 + dt.Day * 10000 + dt.Month * 1000000 + (dt.Year % 100) * 100000000;
        return nTimeValue;
    }
}
