/*
 * Static helpers that compute a great-circle distance between two latitude/longitude points and
 * turn it into a rounded distance label for a player's business card. They also convert between
 * server timestamps in seconds and local DateTime values, build elapsed-time text, size photos to
 * fill a display box under rotation, shuffle lists with a cryptographic random source, and log the
 * current stack trace. The distance label reads the local player's card and the message table
 * through GlobalScriptInstanceMgr, so both must be loaded before it is called. Timestamps move
 * between int seconds and long milliseconds through TimeToLong and TimeToInt.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using ZenmeTec;

public class MathUtility
{
    //赤道半径（单位km）
    public const double EARTH_RADIUS = 6378.137; 
    //地球周长：赤道半径 * PI * 2 (单位km)
    public const double EARTH_GIRTH = 40075.70;
    /// <summary>
    /// Same girth in meters; CalculateDistanceString treats half of it as the largest distance it
    /// will show.
    /// </summary>
    public const double EARTH_GIRTH_METER = 40075700;

    /// <summary>
    /// Haversine distance in meters between two points given in degrees, treating the Earth as a
    /// sphere with the equatorial radius and computing through Mathf in float. The km result is
    /// rounded to four decimals before it is scaled, so 1.23456 km becomes 1.2346 km and is
    /// returned as about 1234.6 m.
    /// </summary>
    public static float CalculateDistance(double lat1, double lng1, double lat2, double lng2)
    {
        //Calculate radians
        double radLat1 = (Mathf.PI / 180.0f) * lat1;
        double radLat2 = (Mathf.PI / 180.0f) * lat2;
        double radLatDiff = radLat1 - radLat2;
        double radLongDiff = (Mathf.PI / 180.0f) * lng1 - (Mathf.PI / 180.0f) * lng2;

        // The expression 2·asin(sqrt(sin²(Δlat/2) + cos lat1·cos lat2·sin²(Δlng/2))) gives the
        // central angle in radians, which is then multiplied by the radius.
        double distance = 2.0f * Mathf.Asin(Mathf.Sqrt(Mathf.Pow(Mathf.Sin((float)(radLatDiff / 2.0f)), 2.0f) + Mathf.Cos((float)radLat1) * Mathf.Cos((float)radLat2) * Mathf.Pow(Mathf.Sin((float)(radLongDiff / 2.0f)), 2.0f)));
        distance = distance * EARTH_RADIUS;
        distance = Mathf.Round((float)distance * 10000f) / 10000f * 1000;

        return (float)distance;
    }

    /// <summary>
    /// 根据名片及坐标计算距离
    /// </summary>
    /// <param name="otherInfo">玩家名片</param>
    public static string CalculateDistanceString(BusinessCardInfo otherInfo)
    {
        // A missing card shows the keep-secret text instead of a distance.
        if (otherInfo == null)
            return GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.KEEP_SECRET);

        return CalculateDistanceString(otherInfo.CharId, otherInfo.Open, otherInfo.Location, otherInfo.Latitude, otherInfo.Longitude);
    }

    /// <summary>
    /// 根据名片及坐标计算距离
    /// </summary>
    /// <param name="lCharId">获取距离玩家的角色ID</param>
    /// <param name="bOpen">获取距离玩家的名片开启状态</param>
    /// <param name="szLocation">玩家地标字符</param>
    /// <param name="otherLatitude">玩家坐标x</param>
    /// <param name="otherLongitude">玩家坐标z</param>
    /// <returns></returns>
    public static string CalculateDistanceString(long lCharId, bool bOpen, string szLocation, double otherLatitude, double otherLongitude)
    {
        // The local player's own card supplies the origin coordinates.
        BusinessCardInfo selfInfo = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;
        // The keep-secret text is the default, and every early exit that cannot produce a distance
        // returns it.
        string distance = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.KEEP_SECRET);

        if (selfInfo == null || bOpen == false)
            return distance;

        // Asking for the distance to yourself gives an empty string, so no label is shown.
        if (selfInfo.CharId == lCharId)
            return string.Empty;

        if (selfInfo.isValidLocation == false)
            return distance;

        // An empty location string, or a latitude of exactly 0, is treated as having no recorded
        // position.
        if (string.IsNullOrEmpty(szLocation) || otherLatitude == 0)
            return distance;

        int customDistance = (int)MathUtility.CalculateDistance(selfInfo.Latitude, selfInfo.Longitude, otherLatitude, otherLongitude);
        // Any distance outside the range from 0 up to half the girth keeps the keep-secret text.
        int iMaxDistance = (int)(MathUtility.EARTH_GIRTH_METER / 2); //半个地球周长（米）

        if (customDistance >= 0.0f && customDistance < iMaxDistance)
        {
            // Each bucket uses integer division to round up to the next unit and adds a full step
            // even on an exact multiple. For example, 1500 m gives 2 km, 950 m gives 1 km, 250 m
            // gives 300, 300 m gives 400, 45 m gives 50, and 0 gives 10.
            if (customDistance > 900)
            {
                customDistance = customDistance / 1000 + 1;
                distance = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DISTANCE_LESS_THAN_KILOMETER);
                distance = StringFormat.Format(distance, customDistance);
            }
            else if (customDistance > 90)
            {
                customDistance = customDistance / 100 + 1;
                customDistance *= 100;
                distance = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DISTANCE_LESS_THAN_METER);
                distance = StringFormat.Format(distance, customDistance);
            }
            else
            {
                customDistance = customDistance / 10 + 1;
                customDistance *= 10;
                distance = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DISTANCE_LESS_THAN_METER);
                distance = StringFormat.Format(distance, customDistance);
            }
        }

        return distance;
    }

    /// <summary>
    /// 将服务器的时间转换成本地时间
    /// </summary>
    /// <param name="dateTime"></param>
    /// <returns></returns>
    public static DateTime TransSrvTimeStampToLocalTime(int dateTime)
    {
        // The server stamp is in seconds, so it is widened to milliseconds before it is added to
        // the Unix epoch.
        long time = TimeToLong(dateTime);

        //先把格林尼治时间转换成本地时间
        DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        DateTime toNow = TimeZone.CurrentTimeZone.ToLocalTime(dtStart.AddMilliseconds(time));
        return toNow;
    }

    public static int TransLocalTimeToSrvTimeStamp(DateTime dateTime)
    {
        DateTime dt1970 = new DateTime(1970,1,1);
        // The value is converted to UTC first so the difference from the epoch does not depend on
        // the local zone. The millisecond total is then truncated back to whole seconds, so 1999
        // ms becomes 1 s.
        TimeSpan ts = dateTime.ToUniversalTime() - dt1970;
        long time = (long)ts.TotalMilliseconds;
        int timeStamp = TimeToInt(time);
        return timeStamp;
    }

    /// <summary>
    /// 获取时间戳
    /// </summary>
    /// <returns></returns>
    public static int GetTimeStamp()
    {
        // Gives whole seconds since the Unix epoch in UTC, narrowed to int.
        return (int)Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
    }
    /// <summary>
    /// 时间戳转为C#格式时间 (毫秒)
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <returns></returns>
    public static int TimeToInt(long timeStamp)
    {
        // Integer division truncates, so 1999 ms gives 1.
        return (int)(timeStamp / 1000);
    }

    public static long TimeToLong(int timeStamp)
    {
        // The value is widened to long before multiplying so that large second counts cannot
        // overflow int.
        long time = timeStamp;
        return time * 1000;
    }

    /// <summary>
    /// 过去一段时间
    /// </summary>
    /// <param name="timeStamp">服务器返回的时间戳</param>
    /// <returns></returns>
    public static string TimePastSinceTime(int timeStamp)
    {
        //为了计算方便先转成本地时间
        DateTime lastTime = TransSrvTimeStampToLocalTime(timeStamp);
        // Elapsed time is measured against the server clock held in GlobalValue, not against the
        // device clock.
        DateTime curServerTime = GlobalValue.ServerSysDateTime;
        string timeString = string.Empty;

        //减得方式转float会导致精确度过高而计算错误，改为转换成long

        TimeSpan lastDateTimeSpan = new TimeSpan(lastTime.Ticks);
        TimeSpan serverDateTimeSpan = new TimeSpan(curServerTime.Ticks);
        TimeSpan allDateTimeSpan = serverDateTimeSpan.Subtract(lastDateTimeSpan);

        // Only the largest nonzero unit is reported, so 1 day and 5 hours gives 1 day. Anything
        // under a minute, and a stamp later than server time (negative components), falls through
        // to 1 min.
        if (allDateTimeSpan.Days > 0)
            timeString = StringFormat.Format("{0} day", allDateTimeSpan.Days);
        else if (allDateTimeSpan.Hours > 0)
            timeString = StringFormat.Format("{0} hour", allDateTimeSpan.Hours);
        else if (allDateTimeSpan.Minutes > 0)
            timeString = StringFormat.Format("{0} min", allDateTimeSpan.Minutes);
        else
            timeString = StringFormat.Format("1 min");

        return timeString;
    }

    public static DateTime ParseDateTimeString(string dateTime)
    {
        DateTime originDateTime = new DateTime();

        //IFormatProvider 的用途是获取有关区域性的特定信息
        IFormatProvider formatProvider = System.Globalization.CultureInfo.CurrentCulture;
        // The input must be year, month, day, hour, minute and second with no separators. On any
        // mismatch TryParseExact leaves DateTime.MinValue, and that value is returned as is.
        DateTime.TryParseExact(dateTime, "yyyyMMddHHmmss", formatProvider, System.Globalization.DateTimeStyles.None, out originDateTime);

        return originDateTime;
    }

    /// <summary>
    /// 计算等比例缩放后的图片大小
    /// </summary>
    /// <param name="tex"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <returns></returns>
    public static Vector2 GetShowPhotoMinSizeByAspect(Texture2D tex, int nRotate, float width, float height)
    {
        // A rotation that is an odd multiple of 90 degrees, whatever its sign, swaps the texture's
        // width and height. Other angles are truncated down to a multiple of 90, so 135 counts as
        // 90.
        int abs90 = Mathf.Abs(nRotate);
        int curAdd90 = abs90 / 90;
        bool bExchange = (0 == curAdd90 % 2) ? false : true;

        int texWidth = bExchange ? tex.height : tex.width;
        int texHeight = bExchange ? tex.width : tex.height;

        //头像显示区域
        float aspect = width / height;
        float aspectTex = (float)texWidth / (float)texHeight;

        float rWidth = texWidth;
        float rHeight = texHeight;

        // For landscape images the image is scaled to cover the box. A 400x200 image in a 100x100
        // box is relatively wider, so it is fitted to the height and becomes 200x100.
        if (texWidth > texHeight)
        {
            if (aspectTex >= aspect)
            {
                rWidth *= height / rHeight;
                rHeight = height;
            }
            else
            {
                rHeight = rHeight * width / rWidth;
                rWidth = width;
            }

            return new Vector2(rWidth, rHeight);
        }
        
        // For portrait or square images the width is set to the box height and the height is
        // scaled by the same factor. A 200x400 image in a 100x100 box becomes 100x200.
        rHeight *= height / rWidth;
        rWidth = height;
        return new Vector2(rWidth, rHeight);
    }

    public static float GetPhotoSizeToAspectScale(Vector2 vTexSize, int nRotate, float width, float height)
    {
        float texWidth = vTexSize.x;
        float texHeight = vTexSize.y;

        //头像显示区域
        float aspect = width / height;
        float aspectTex = texWidth / texHeight;

        float fScale = 1.0f;

        // Picks the scale that makes the photo cover the box. A 400x200 photo in a 100x100 box is
        // wider, so it is fitted to the height with scale 0.5 and ends up 200x100.
        if (aspectTex > aspect)
        {
            fScale = height / texHeight;
        }
        else
        {
            fScale = width / texWidth;
        }

        return fScale;
    }

    /// <summary>
    /// Runs a Fisher–Yates shuffle on a copy, so the caller's list is left unchanged. Lists of zero
    /// or one element come back in their original order.
    /// </summary>
    public static List<T> Shuffle<T>(List<T> list)
    {
        var shuffledList = new List<T>(list);
        var provider = new RNGCryptoServiceProvider();

        int n = shuffledList.Count;
        while (n > 1)
        {
            byte[] buffer = new byte[4];
            uint value;
            // Uses rejection sampling: any value at or above the largest multiple of n that fits
            // in uint is redrawn, so value % n is uniform. For n = 3 that bound is uint.MaxValue,
            // so only that one value is redrawn.
            do
            {
                provider.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            }
            while (value >= (uint)n * (uint.MaxValue / (uint)n));

            // k is drawn from the unshuffled prefix 0 to n-1 and swapped into position n-1, which
            // then stays fixed.
            int k = (int)(value % (uint)n);
            --n;

            T temp = shuffledList[k];
            shuffledList[k] = shuffledList[n];
            shuffledList[n] = temp;
        }

        return shuffledList;
    }

    /// <summary>
    /// 解包print stack frame
    /// </summary>
    public static void PrintStackFrame()
    {
        // Builds one line per frame with file, line, column and method, and logs the whole trace
        // once as an error. File and position come back null or 0 when no debug symbols are
        // available.
        System.Diagnostics.StackTrace t = new System.Diagnostics.StackTrace();
        System.Diagnostics.StackFrame[] frames = t.GetFrames();
        string szPrint = string.Empty;

        foreach (System.Diagnostics.StackFrame sf in frames)
        {
            szPrint += string.Format("{0} {1} {2} {3}\r\n", sf.GetFileName(), sf.GetFileLineNumber(), sf.GetFileColumnNumber(), sf.GetMethod().ToString());
        }

        ClientLog.Instance.LogError("\n\n================>> " + szPrint + "\n\n");
    }
}
