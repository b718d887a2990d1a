/*
 * Reads effect (func) entries from the data loader's func groups. ParseFunc finds one entry by
 * group and FuncID and copies its integer parameters into a FuncParseData.
 * ParseFuncValueChangeOneParam folds every single-parameter entry that matches a func and a target
 * into one FuncParam, applying each entry's operator in list order. Both read
 * GlobalScriptInstanceMgr.Instance._DataLoader, so the loader must be set before they are called.
 */
using System;
using ZenmeTec;
using UnityEngine;

/// <summary>
/// Fields keep their zero and empty defaults for any func id or parameter count that ParseFunc does
/// not unpack, so callers get 0 or an empty string there rather than null.
/// </summary>
public class FuncParseData
{
    public int iParam1 = 0;
    public int iParam2 = 0;
    public int iParam3 = 0;
    public int iParam4 = 0;
    public string szParam1 = string.Empty;
    public string szParam2 = string.Empty;
}


public static class FuncParse
{
    /// <summary>
    /// A linear search returns the first entry whose FuncID matches. A missing or empty group, or
    /// no match, gives null.
    /// </summary>
    public static FuncParseData ParseFunc(int iGroupId, int iFuncId)
    {
        FuncDataGroup funcgroup = GlobalScriptInstanceMgr.Instance._DataLoader.GetFuncDataGroup(iGroupId);
        if (funcgroup != null && funcgroup.VFuncData != null && funcgroup.VFuncData.Count > 0)
        {
            FuncData funcdata = null;
            for (var i = 0; i < funcgroup.VFuncData.Count; i++)
            {
                if (funcgroup.VFuncData[i].FuncID == iFuncId)
                {
                    funcdata = funcgroup.VFuncData[i];
                    break;
                }
            }
            if (funcdata != null)
            {
                return ParseFunc(funcdata);
            }
        }
        return null; 
    }

    public static FuncParseData ParseFunc(FuncData funcData)
    {
        try
        {
            if (funcData == null || null == GlobalScriptInstanceMgr.Instance._DataLoader)
            {
                return null;
            }

            FuncParseData Value = new FuncParseData();

            string szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(funcData.MessageID);

            // Only HANDLE_FUNC_EXEC_62 with exactly four parameters fills iParam1 to iParam4.
            // Other counts and other ids still return a non-null object with default fields, and
            // an exception gives null.
            switch ((FUNC_EXEC)funcData.FuncID)
            {
                case FUNC_EXEC.HANDLE_FUNC_EXEC_62:

                    if (funcData.VParam.Count == 4)
                    {
                        Value.iParam1 = funcData.VParam[0].NParam;
                        Value.iParam2 = funcData.VParam[1].NParam;
                        Value.iParam3 = funcData.VParam[2].NParam;
                        Value.iParam4 = funcData.VParam[3].NParam;
                    }
                    break;
                default:
                    ClientLog.Instance.LogErrorEx("Func id hadn't parse method!");
                    break;
            }

            return Value;

        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError(e.ToString());
        }

        return null;
    }

    public static FuncParam ParseFuncValueChangeOneParam(int funcGroupId, FUNC_EXEC func, EFuncTarget target)
    {
        FuncDataGroup funcDataGroup = GlobalScriptInstanceMgr.Instance._DataLoader.GetFuncDataGroup(funcGroupId);
        return ParseFuncValueChangeOneParam(funcDataGroup, func, target);
    }

    public static FuncParam ParseFuncValueChangeOneParam(FuncDataGroup funcDataGroup, FUNC_EXEC func, EFuncTarget target)
    {
        FuncParam Value = new FuncParam();

        if (funcDataGroup == null || funcDataGroup.VFuncData == null)
        {
            return Value;
        }

        for (int i = 0; i < funcDataGroup.VFuncData.Count; ++i)
        {
            FuncData funcData = funcDataGroup.VFuncData[i];
            // Entries are applied in list order. Inc adds, Dec subtracts and Assignment overwrites
            // whatever came before, while other operators and parameter counts are skipped. For
            // Inc 5, Dec 2, Assignment 10 and then Inc 3, NParam ends at 13.
            if (((int)func == funcData.FuncID) && (target == funcData.Target) && (funcData.VParam.Count == 1))
            {
                FuncParam paramValue = funcDataGroup.VFuncData[i].VParam[0];

                if (funcData.Operator == EFuncOperator.EFO_Inc)
                {
                    Value.NParam += paramValue.NParam;
                    Value.FParam += paramValue.FParam;
                }
                else if (funcData.Operator == EFuncOperator.EFO_Dec)
                {
                    Value.NParam -= paramValue.NParam;
                    Value.FParam -= paramValue.FParam;
                }
                else if (funcData.Operator == EFuncOperator.EFO_Set)
                {
                    Value.NParam = paramValue.NParam;
                    Value.FParam = paramValue.FParam;
                }
            }
        }

        return Value;
    }
}
