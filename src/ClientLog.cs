/*
 * The game's log. Log, LogWarning and LogError go to the engine's log at their level; the Ex
 * forms are the same lines, written from places that log extra detail.
 */
using UnityEngine;

public class ClientLog
{
    private static readonly ClientLog g_Instance = new ClientLog();
    public static ClientLog Instance
    {
        get { return g_Instance; }
    }

    public void Log(string szLog)
    {
        Debug.Log(szLog);
    }

    public void LogEx(string szLog)
    {
        Log(szLog);
    }

    public void LogWarning(string szLog)
    {
        Debug.LogWarning(szLog);
    }

    public void LogWarningEx(string szLog)
    {
        LogWarning(szLog);
    }

    public void LogError(string szLog)
    {
        Debug.LogError(szLog);
    }

    public void LogErrorEx(string szLog)
    {
        LogError(szLog);
    }
}
