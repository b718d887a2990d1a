/*
 * Runs the configured function groups for a course scene, each one only when its limit check
 * passes. The shared instance reads SystemFunction from the data loader's base config once, at
 * construction. If the loader or its config is not ready then, every later call just logs an error
 * and returns.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class SystemFunc
{
    // 全局引用
    private SystemFunction _SysFunc = null;
    private List<FuncGroupData> _iFuncGroupLst = new List<FuncGroupData>();
    public SystemFunc()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null)
        {
            _SysFunc = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().SystemFunction;
        }
    }

    private static readonly SystemFunc g_Instance = new SystemFunc();
    public static SystemFunc Instance
    {
        get
        {
            return g_Instance;
        }
    }

    public void ExecSysFunc(ZenmeTec.ECourseScene eType)
    {
        if (_SysFunc == null)
        {
            ClientLog.Instance.LogError("SystemFunction is null!");
            return;
        }
        HandleTarget _handelTarget = null;
        _iFuncGroupLst = new List<FuncGroupData>();
        // Only Login is handled; any other scene logs an error and returns before running
        // anything.
        switch (eType)
        {
            case ZenmeTec.ECourseScene.Login:
                if (_SysFunc.LoginFuncGroup != null)
                {
                    // Targets the controlled player with an empty DancePlayer array, which
                    // requires GlobalScriptInstanceMgr to have found PlayerControl with a
                    // ControlPlayer set.
                    _handelTarget = new HandleTarget(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer, new DancePlayer[0]);
                    _iFuncGroupLst = _SysFunc.LoginFuncGroup;
                }
                break;
            default:
                ClientLog.Instance.LogError("SystemFunction hadn't parse!");
                return;
        }

        // 执行
        for (int i = 0; i < _iFuncGroupLst.Count; i++)
        {
            // Null groups in the config list are skipped rather than stopping the remaining groups
            // from running.
            if (_iFuncGroupLst[i] == null)
                continue;

            if (LimitMethods.HandleLimitExec(_handelTarget, _iFuncGroupLst[i].Limit))
            {
                FuncMethods.HandleFuncExec(_handelTarget, _iFuncGroupLst[i].Function, null, false, 0, null);
            }
        }
    }
}
