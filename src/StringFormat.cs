/*
 * Wraps string formatting and Base64 conversion so that no exception reaches the caller: each
 * method logs a warning or error through ClientLog and returns an empty string instead. The
 * message-id overloads look up the template text through the data loader and then pass it through
 * the same guarded Format path.
 */
using System;
using System.Text;

public static class StringFormat
{
    public static string Format(string szFormat, params object[] args)
    {
        try
        {
            // A null or empty template returns empty without calling string.Format, so a missing
            // message text shows as blank.
            if (string.IsNullOrEmpty(szFormat))
            {
                ClientLog.Instance.LogWarning("String format: szFormat is null or Empty!");
                return string.Empty;
            }

            // A template that asks for more arguments than given, such as "{1}" with one argument,
            // throws FormatException, which is caught below and also yields empty.
            return string.Format(szFormat, args);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("String format is exception, error code : " + e.ToString());
        }

        return string.Empty;
    }

    public static string Format(MESSAGE_ID msgId, params object[] args)
    {
        return Format((int)msgId, args);
    }

    public static string Format(int msgId, params object[] args)
    {
        return Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msgId), args);
    }

    public static string Format(IFormatProvider provider,string szFormat, params object[] args)
    {
        try
        {
            if (string.IsNullOrEmpty(szFormat))
            {
                ClientLog.Instance.LogWarning("String format: szFormat is null or Empty!");
                return string.Empty;
            }

            return string.Format(provider,szFormat, args);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("String format is exception, error code : " + e.ToString());
        }

        return string.Empty;
    }

    public static string StringToBase64(string str)
    {
        try
        {
            // A null str makes GetBytes throw, which is logged and returns empty.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("StringToBase64, error code : " + e.ToString());
        }

        return string.Empty;
    }

    public static string Base64ToString(string str)
    {
        try
        {
            // Input that is not valid Base64, such as text containing '@', throws and returns
            // empty, so an empty result cannot be told apart from a decoded empty string.
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("Base64ToString, error code : " + e.ToString());
        }

        return string.Empty;
    }
}
