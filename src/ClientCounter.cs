/*
 * Stores named counters in PlayerPrefs: ints natively and longs as decimal strings, with
 * notification counters and sync ticks kept under their own prefixed keys.
 */
using UnityEngine;

/// <summary>
/// 计数器系统
/// </summary>
public class ClientCounter
{
    public static int GetIntCounterCount(string szCounterName)
    {
        return PlayerPrefs.GetInt(szCounterName);
    }

    public static void SetIntCounterCount(string szCounterName, int nCount)
    {
        PlayerPrefs.SetInt(szCounterName, nCount);
    }

    /// <summary>
    /// A missing or unparsable value gives 0, since GetString returns an empty string and TryParse
    /// leaves 0 when it fails.
    /// </summary>
    public static long GetLongCounterCount(string szCounterName)
    {
        string strData = PlayerPrefs.GetString(szCounterName);
        long intData = 0;
        long.TryParse(strData, out intData);
        return intData;
    }

    /// <summary>
    /// Stored as text because PlayerPrefs has no 64-bit setter.
    /// </summary>
    public static void SetLongCounterCount(string szCounterName, long nCount)
    {
        string strData = nCount.ToString();
        PlayerPrefs.SetString(szCounterName, strData);
    }

    public static int GetNotificationIdCounter(string szId)
    {
        string szRealId = "NotificationId_" + szId;
        return GetIntCounterCount(szRealId);
    }

    public static void SetNotificationIdCounter(string szId, int nCount)
    {
        string szRealId = "NotificationId_" + szId;
        SetIntCounterCount(szRealId, nCount);
    }

    public static long GetNotificationSyncDate(string szId)
    {
        string szRealId = "NotificationIdSync_" + szId;
        return GetLongCounterCount(szRealId);
    }

    public static void SetNotificationSyncDate(string szId, long nSyncTicks)
    {
        string szRealId = "NotificationIdSync_" + szId;
        SetLongCounterCount(szRealId, nSyncTicks);
    }

    /// <summary>
    /// Increment and decrement read, change and write back; a missing counter starts at 0, so one
    /// decrement leaves -1, and nothing bounds the value.
    /// </summary>
    public static void IncNotificationIdCounter(string szId)
    {
        int Id = GetNotificationIdCounter(szId);
        SetNotificationIdCounter(szId, Id + 1);
    }

    public static void DecNotificationIdCounter(string szId)
    {
        int Id = GetNotificationIdCounter(szId);
        SetNotificationIdCounter(szId, Id - 1);
    }
}
