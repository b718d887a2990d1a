// Stands in for the UC channel's login and payment SDK, the Java class that ChannelSdkController
// calls through the engine's AndroidJavaClass bridge. No channel account service is reached: init
// and login succeed at once, the session id is the account that the setting GAME_ACCOUNT names
// (default "player1"), as the SDK would answer for a phone's user, and pay always fails, so nothing
// is paid. Results go back as the SDK sends them, a JSON message to the UCChannel object's callbacks.
using System;
using UnityEngine;

namespace com.fentevan.uc.sdk
{
    public static class UCGameSdk
    {
        const string Receiver = "UCChannel";

        static void UnitySendMessage(string method, string message)
        {
            GameObject receiver = GameObject.Find(Receiver);
            if (receiver != null)
            {
                receiver.SendMessage(method, message, SendMessageOptions.RequireReceiver);
            }
        }

        public static void initSDK(bool isDebug, int logLevel, int cpId, int gameId, int serverId, string serviceContact, bool enablePayHistory, bool allowGameUserLogin)
        {
            UnitySendMessage("CallBack_InitSdkFin", "{\"code\":0}");
        }

        public static void login(bool enableGameAccount, string gameAccountTitle)
        {
            UnitySendMessage("CallBack_Loginfin", "{\"code\":0}");
        }

        public static string getSid()
        {
            string account = Environment.GetEnvironmentVariable("GAME_ACCOUNT");
            return string.IsNullOrEmpty(account) ? "player1" : account;
        }

        public static void notifyZone(string serverName, string roleId, string roleName)
        {
            Debug.Log("UC zone: " + serverName + " " + roleId + " " + roleName);
        }

        public static void pay(bool allowContinuousPay, float amount, int serverId, string roleId, string roleName, string grade, string customInfo)
        {
            UnitySendMessage("CallBack_OnPayFin", "{\"code\":1}");
        }

        public static bool isUCVip()
        {
            return false;
        }

        public static void getUCVipInfo()
        {
        }

        public static void enterUserCenter()
        {
        }

        public static void exitSDK()
        {
        }

        public static void showToolBar()
        {
        }

        public static void hideToolBar()
        {
        }
    }
}
