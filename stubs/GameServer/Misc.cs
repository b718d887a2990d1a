// Stands in for the game server (parts ui_misc and channels): the settings' chat switch and update check,
// the web page list and binding a temporary account. See Server.cs.
using System;
using System.Collections.Generic;
using ZenmeTec;

namespace GameServer
{
    public partial class Server
    {
        // The world chat switch of the system settings: nothing to answer.
        static void OnCSSettingsMsg(Client client, CSSettingsMsg msg)
        {
            Console.WriteLine("settings of " + (client.Player != null ? client.Player.Info.Name : "no player") + ": switches " + msg.CharSwitch);
        }

        // The settings' update check: a client whose login named a version older than GAME_NEWEST_VERSION
        // (for instance 1.6.0.0) is offered the update (not forced); unset, none is newer.
        static void OnCSCheckClientUpdateMsg(Client client, CSCheckClientUpdateMsg msg)
        {
            Version newest, current;
            bool older = Version.TryParse(Environment.GetEnvironmentVariable("GAME_NEWEST_VERSION"), out newest)
                && Version.TryParse(client.Version, out current) && current < newest;
            client.Send(new SCCheckClientVersionMsg { VersionType = older ? VersionUpdateType.NoForce : VersionUpdateType.None });
        }

        // The pages of the web view's tabs.
        static void OnCSGetUrlInfoMsg(Client client, CSGetUrlInfoMsg msg)
        {
            string site = "http://127.0.0.1:" + Setting("GAME_GATEWAY_PORT", 7071);
            SCUrlInfoMsg answer = new SCUrlInfoMsg();
            answer.UrlInfoList = new List<URLInfo>
            {
                new URLInfo { Id = 1, Title = "News", Url = site + "/news" },
                new URLInfo { Id = 2, Title = "Forum", Url = site + "/forum" },
            };
            client.Send(answer);
        }

        // The account takes the name and password typed; error codes as BindLogic reads them: 1 the
        // name is another account's, 3 no account signed in here.
        static void OnCSTempUserBindMsg(Client client, CSTempUserBindMsg msg)
        {
            SCTempUserBindResMsg answer = new SCTempUserBindResMsg();
            Account other;
            if (client.Account == null)
            {
                answer.ErrorCode = 3;
            }
            else if (Accounts.TryGetValue(msg.UserName ?? "", out other) && other != client.Account)
            {
                answer.ErrorCode = 1;
            }
            else
            {
                Accounts[msg.UserName] = client.Account;
                client.Account.Password = msg.Pswd;
                if (client.Player != null)
                {
                    client.Player.Info.TempUser = false;
                }
                answer.Result = 1;
            }
            client.Send(answer);
        }

        // The offline points award (Active_Offline in the activity menu): the points that the client kept from dancing
        // offline become coupons at basecfg's offline point ratio, as the screen's tip reckons them.
        static void OnCSGetOfflineCouponMsg(Client client, CSGetOfflineCouponMsg msg)
        {
            if (client.Player == null)
            {
                return;
            }
            OfflinePointType offline = ReadTable(new BaseCfg(), "basecfg").OfflinePoint;
            int coupons = offline == null || offline.nPointToCardRatio <= 0 ? 0 : Math.Max(0, msg.Score) / offline.nPointToCardRatio;
            client.Player.Info.Coupon += coupons;
            SendMoney(client);
            client.Send(new SCGetOfflineCouponResultMsg { Coupon = coupons });
        }
    }
}
