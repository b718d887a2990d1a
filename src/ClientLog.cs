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

    public void Log(object szLog)
    {
        Debug.Log(szLog);
    }

    public void LogEx(object szLog)
    {
        Log(szLog);
    }

    public void LogWarning(object szLog)
    {
        Debug.LogWarning(szLog);
    }

    public void LogWarningEx(object szLog)
    {
        LogWarning(szLog);
    }

    public void LogError(object szLog)
    {
        Debug.LogError(szLog);
    }

    public void LogErrorEx(object szLog)
    {
        LogError(szLog);
    }
}
