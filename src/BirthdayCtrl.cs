/*
 * Keeps a birth date for a child UIInput: InitDate parses a string and shows it as yyyy-MM-dd,
 * GetBirthday reads the input back, and GetConstellation maps that date to a sign.
 */
using System;
using UnityEngine;

// 名片编辑中的生日输入：子节点的输入框按 yyyy-MM-dd 编辑日期，并据此得出星座
[AddComponentMenu("rrmusic/BusinessCard/BirthdayCtrl")]
public class BirthdayCtrl : MonoBehaviour
{
    // 各星座的起始日（月*100+日），从水瓶座起；1月20日之前仍是摩羯座
    static readonly int[] s_ConsStartDay = { 120, 219, 321, 420, 521, 622, 723, 823, 923, 1024, 1123, 1222 };
    static readonly ZenmeTec.Constellation[] s_ConsFromAquarius =
    {
        ZenmeTec.Constellation.AQUARIUS, ZenmeTec.Constellation.PISCES, ZenmeTec.Constellation.ARIES,
        ZenmeTec.Constellation.TAURUS, ZenmeTec.Constellation.GEMINI, ZenmeTec.Constellation.CANCER,
        ZenmeTec.Constellation.LEO, ZenmeTec.Constellation.VIRGO, ZenmeTec.Constellation.LIBRA,
        ZenmeTec.Constellation.SCORPIO, ZenmeTec.Constellation.SAGITTARIUS, ZenmeTec.Constellation.CAPRICORN,
    };

    /// <summary>
    /// The last good date, kept when parsing fails, so 2000-01-01 is returned until a valid date is
    /// seen.
    /// </summary>
    private DateTime date = new DateTime(2000, 1, 1);

    public void InitDate(string szBirthday)
    {
        DateTime birth;
        if (DateTime.TryParse(szBirthday, out birth))
        {
            date = birth;
        }
        UIInput input = GetComponentInChildren<UIInput>();
        if (null != input)
        {
            input.text = date.ToString("yyyy-MM-dd");
        }
    }

    public DateTime GetBirthday()
    {
        UIInput input = GetComponentInChildren<UIInput>();
        DateTime birth;
        // A missing input or unparsable text returns the stored date, while a good parse replaces
        // it.
        if (null != input && DateTime.TryParse(input.text, out birth))
        {
            date = birth;
        }
        return date;
    }

    public ZenmeTec.Constellation GetConstellation()
    {
        DateTime birth = GetBirthday();
        int day = birth.Month * 100 + birth.Day;
        ZenmeTec.Constellation cons = ZenmeTec.Constellation.CAPRICORN;
        // The start days rise, so the last one not after the date wins. 25 March gives 325, which
        // passes 120, 219 and 321, so index 2, Aries; 10 January (110) passes none and stays
        // Capricorn.
        for (int i = 0; i < s_ConsStartDay.Length; i++)
        {
            if (day >= s_ConsStartDay[i])
            {
                cons = s_ConsFromAquarius[i];
            }
        }
        return cons;
    }
}
