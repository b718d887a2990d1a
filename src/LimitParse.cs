/*
 * Turns a LimitData entry into display data, only for the course counter limit. Its three
 * parameters become a LIMIT_EXEC_COURSE_COUNTER, and its message text is formatted with the target
 * value.
 */
using System;
using UnityEngine;

public class LimitParse
{
    public static LimitParseData ParseLimit(LimitData limitData)
    {
        try
        {
            if (limitData == null || null == GlobalScriptInstanceMgr.Instance._DataLoader)
            {
                return null;
            }

            LimitParseData Value = new LimitParseData();

            string szTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(limitData.MessageID);

            // Parameters are read without a count check. Fewer than three throws, which the catch
            // below logs before returning null. Other ids log an error and return an object whose
            // fields are null.
            switch((LIMIT_EXEC)limitData.LimitId)
            {
                case LIMIT_EXEC.HANDLE_LIMIT_EXEC_COURSE_COUNTER:
                    {
                        Value._CourseCounterData = new LIMIT_EXEC_COURSE_COUNTER();
                        Value._CourseCounterData._eType = (ZenmeTec.ECourseType)limitData.VParam[0].NParam;
                        Value._CourseCounterData._iIndex = limitData.VParam[1].NParam;
                        Value._CourseCounterData._iValue = limitData.VParam[2].NParam;

                        if (!string.IsNullOrEmpty(szTxt))
                        {
                            // The message template gets only _iValue as its argument.
                            Value._szTxt = StringFormat.Format(szTxt, Value._CourseCounterData._iValue);
                        }

                        break;
                    }
                default:
                    {
                        ClientLog.Instance.LogError("Limit id hadn't parse method!");
                        break;
                    }
            }

            return Value;
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError(e.ToString());
        }

        return null;
    }
}
