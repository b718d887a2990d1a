/*
 * Finds a date's zodiac sign by comparing month*100+day with each sign's start day. The year and
 * time of day play no part.
 */
using System;
using ZenmeTec;

/// <summary>
/// 日期相关的换算
/// </summary>
public static class DateFunc
{
    // 各星座的起始日（月*100+日），从水瓶座起；1月20日前为摩羯座
    static readonly int[] s_ConsStartDay = { 120, 219, 321, 420, 521, 622, 723, 823, 923, 1024, 1123, 1222 };
    static readonly Constellation[] s_ConsFromAquarius =
    {
        Constellation.AQUARIUS, Constellation.PISCES, Constellation.ARIES, Constellation.TAURUS,
        Constellation.GEMINI, Constellation.CANCER, Constellation.LEO, Constellation.VIRGO,
        Constellation.LIBRA, Constellation.SCORPIO, Constellation.SAGITTARIUS, Constellation.CAPRICORN,
    };

    public static Constellation ConverConstellation(DateTime date)
    {
        int day = date.Month * 100 + date.Day;
        Constellation cons = Constellation.CAPRICORN;
        // The loop keeps the last start day reached. 325 passes 120, 219 and 321, giving Aries;
        // 110 passes none, leaving Capricorn; 1225 passes all twelve, giving Capricorn again.
        for (int i = 0; i < s_ConsStartDay.Length; ++i)
        {
            if (day >= s_ConsStartDay[i])
            {
                cons = s_ConsFromAquarius[i];
            }
        }
        return cons;
    }
}
