/*
 * Handles developer commands in development builds only, returning true when one is consumed. The
 * only command is "!!debugvip", which sets the diamond-member debug flag.
 */
using System;
using UnityEngine;

public class GMMgr
{
    #region 外部接口
    /// <summary>
    /// 处理开发指令
    /// </summary>
    /// <param name="strCommand"></param>
    /// <returns>返回true，说明已经被处理了；false，未处理，继续响应处理</returns>
    public bool ProcessCommand(string strCommand)
    {
        if (!CommonDefines.IsDevVersion() && !CommonDefines.IsDevTest2Version() )
        {
            return false;
        }

        if (String.IsNullOrEmpty(strCommand)) return false;

        if(strCommand.Length < 2) return false;

        // Continues if either of the first two characters is '!', so both "!x" and "x!" get past
        // this check.
        if (strCommand[0] != '!' && strCommand[1] != '!') return false;

        char[] seperator = { ' ' };
        // Splitting on single spaces keeps empty parts, so "!!debugvip  1" yields three parts and
        // fails the count check.
        string[] strSplits = strCommand.Split(seperator);

        if(strSplits == null) return false;

        if(strSplits.Length < 1) return false;

        //内部开发者指令命令解析
        switch (strSplits[0])
        {
            #region 钻石会员
            case "!!debugvip":
                //"!!debugvip 1" 开启测试
                //"!!debugvip 0" 关闭测试
                if (strSplits.Length != 2)
                {
                    //非法指令 
                    return false;
                }
                int nDebugNumber = 0;
                if (int.TryParse(strSplits[1], out nDebugNumber))
                {
                    // Any number other than 1, such as "!!debugvip 2", turns debugging off; text
                    // that is not a number returns false.
                    DiamondMemberMgr.bDebug = nDebugNumber == 1 ? true :false;
                    return true;
                }
                break;
            #endregion

            default:
                #region 错误指令
                break;
                #endregion
        }
        return false;
    }

    #endregion

    #region 单件
    /// <summary>
    /// Created eagerly when the type is initialized.
    /// </summary>
    readonly static GMMgr s_Instance = new GMMgr();
    public static GMMgr Instance
    {
        get
        {
            return s_Instance;
        }
    }
    #endregion
}
