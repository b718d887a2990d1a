/*
 * Wraps two native iOS functions linked through __Internal. On any other platform, canSendSMS
 * returns false and sendSMS does nothing. onResult logs the call and shows the result string, such
 * as "ok", "cancel" or "failed", in a tip box; an empty result is logged and not shown.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class SMS
{

    private const string FAILED = "failed";
    private const string CANCEL = "cancel";
    private const string OK = "ok";

    private static Dictionary<string, int> fm = null;

    [DllImport("__Internal")]
    private static extern bool _canSendSMS();

    [DllImport("__Internal")]
    private static extern void _sendSMS(string strBody, string strNo, string strTitle);

    public static bool canSendSMS()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return _canSendSMS();
        }
        return false;
    }

    public static void sendSMS(string strBody, string strNo, string strTitle)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _sendSMS(strBody, strNo, strTitle);
        }
    }


    public void onResult(string strResult)
    {
        ClientLog.Instance.LogError("SMS onResult");
        if (string.IsNullOrEmpty(strResult))
        {
            ClientLog.Instance.LogErrorEx("strResult is null");
            return;
        }

        switch (strResult)
        {
            case FAILED:
                break;
            case CANCEL:
                break;
            case OK:
                break;
        }

        MessageBox.Instance.CreateTipBox(strResult, null);
    }
}
