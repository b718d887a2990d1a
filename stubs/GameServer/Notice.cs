// Stands in for the game server (part core): the lobby's notices. A player's notifications (a friend's request,
// a present, ...) wait here until the client takes them (queried at login, sent at once while online); the
// game's announcements named by the setting GAME_NOTICE (texts separated by '|') come to each player who
// enters. See Server.cs.
using System;
using System.Collections.Generic;
using ZenmeTec;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>Notifications the client has not taken yet.</summary>
        public List<Notification> Notifications = new List<Notification>();
    }

    public partial class Server
    {
        static long nextNotificationId = 1;

        /// <summary>Gives the player a notification from another player (for the parts' answers): text
        /// 1000 + langId of the message table with langArgv; sent at once while the player is online.</summary>
        public static void Notify(Player to, NotificationType type, Player from, short langId, params string[] langArgv)
        {
            NotifyAbout(to, type, from, from.Info.CharId, langId, langArgv);
        }

        /// <summary>As Notify, the notification naming first what it is about (a guild invite: the guild's id) for the sender.</summary>
        public static void NotifyAbout(Player to, NotificationType type, Player from, long about, short langId, params string[] langArgv)
        {
            Notification n = new Notification();
            n.NotificationId = nextNotificationId++;
            n.Type = type;
            n.LangId = langId;
            n.LangArgv = new List<string>(langArgv);
            n.NotificationArgv = new List<string> { about.ToString(), from.Info.Sex.ToString(), to.Info.Sex.ToString() };
            n.SenderHeadIcon = from.Info.HeadIconId ?? string.Empty;
            n.SendTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            to.Notifications.Add(n);
            Client client = Online(to.Info.CharId);
            if (client != null)
            {
                SendNotifications(client);
            }
        }

        static void SendNotifications(Client client)
        {
            SCNotificationListMsg list = new SCNotificationListMsg();
            list.NotificationList = new List<Notification>(client.Player.Notifications);
            client.Send(list);
        }

        // Sent once the player is in: its waiting notifications, then the announcements.
        static void OnCSQueryNotificationListMsg(Client client, CSQueryNotificationListMsg msg)
        {
            if (client.Player == null)
            {
                return;
            }
            SendNotifications(client);
            string notices = Environment.GetEnvironmentVariable("GAME_NOTICE");
            if (string.IsNullOrEmpty(notices))
            {
                return;
            }
            foreach (string text in notices.Split('|'))
            {
                SCGameNoticeMsg notice = new SCGameNoticeMsg();
                notice.NoticeInfo = text;
                client.Send(notice);
            }
        }

        // The client keeps what it took and asks the server to drop it.
        static void OnCSDeleteNotificationMsg(Client client, CSDeleteNotificationMsg msg)
        {
            if (client.Player == null || msg.NotificationIdList == null)
            {
                return;
            }
            client.Player.Notifications.RemoveAll(n => msg.NotificationIdList.Contains(n.NotificationId));
        }
    }
}
