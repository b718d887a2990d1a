// Stands in for the game server (part core): channel and account login, creating a player, entering
// the lobby, and the ping. See Server.cs.
using System;
using System.Collections.Generic;
using ZenmeTec;

namespace GameServer
{
    public partial class Server
    {
        static int nextNameNumber = 1;

        static void OnCSClientPingMsg(Client client, CSClientPingMsg msg)
        {
            client.Send(new SCServerPingMsg());
            QuickWaitPinged(client);
        }

        // The channel SDK's session id names the account (the UC build's sid).
        static void OnCSChannelUserLoginMsg(Client client, CSChannelUserLoginMsg msg)
        {
            string sid = msg.UcParam != null ? msg.UcParam.Sid : null;
            if (string.IsNullOrEmpty(sid))
            {
                Console.WriteLine("channel login without a session id");
                return;
            }
            client.Version = msg.Version;
            Account account;
            if (!Accounts.TryGetValue(sid, out account))
            {
                account = new Account { Name = sid };
                Accounts[sid] = account;
            }
            SignIn(client, account);
        }

        // An account login with name and password; a name not seen before makes the account.
        static void OnCSUserPasswdMsg(Client client, CSUserPasswdMsg msg)
        {
            client.Version = msg.Version;
            Account account;
            if (!Accounts.TryGetValue(msg.Name ?? "", out account))
            {
                account = new Account { Name = msg.Name, Password = msg.Passwd };
                Accounts[msg.Name ?? ""] = account;
            }
            else if (account.Password != msg.Passwd)
            {
                SCSystemInfoMsg refused = new SCSystemInfoMsg();
                refused.TipId = (short)MESSAGE_ID.PASSWORD_ERROR;
                client.Send(refused);
                return;
            }
            SignIn(client, account);
        }

        // An account without a player is asked to create one; one with a player enters the lobby.
        static void SignIn(Client client, Account account)
        {
            client.Account = account;
            if (account.Player == null)
            {
                client.Send(new SCCreateNewCharMsg());
            }
            else
            {
                Enter(client, account.Player);
            }
        }

        static void OnCSRandCharNameMsg(Client client, CSRandCharNameMsg msg)
        {
            string name;
            do
            {
                name = "Dancer" + nextNameNumber++;
            }
            while (FindPlayer(name) != null);
            SCNewCharRandNameMsg answer = new SCNewCharRandNameMsg();
            answer.Name = name;
            client.Send(answer);
        }

        // Error codes as CreatePlayerLogic reads them: 0 the name is taken, 1 the name is not allowed.
        static void OnCSCreateNewCharMsg(Client client, CSCreateNewCharMsg msg)
        {
            SCCreateCharResultMsg result = new SCCreateCharResultMsg();
            if (client.Account == null || client.Account.Player != null)
            {
                result.ErrorCode = 2;
            }
            else if (string.IsNullOrEmpty(msg.Name) || msg.Name.Trim().Length == 0)
            {
                result.ErrorCode = 1;
            }
            else if (FindPlayer(msg.Name) != null)
            {
                result.ErrorCode = 0;
            }
            else
            {
                result.Result = 1;
            }
            client.Send(result);
            if (result.Result != 1)
            {
                return;
            }
            Player player = new Player();
            SCUserInfoMsg info = player.Info;
            info.AccountId = client.Account.Id;
            info.CharId = 10000 + Players.Count + 1;
            info.Name = msg.Name;
            info.Sex = msg.Sex;
            info.ModelId = msg.ModelId;
            info.HeadIconId = msg.HeadIconId ?? "";
            info.Level = 1;
            info.Point = 5000;
            info.Ib = 100;
            info.RechargeIb = 100;
            info.MailPageSize = 50;
            info.Flags = new byte[0];
            info.GuildName = "";
            info.BindEmail = "";
            info.Cookie = "";
            client.Account.Player = player;
            Players.Add(player);
            Enter(client, player);
        }

        // The server's state: every system, activity, shop and ranking switch of this stand-in is open, but the
        // review of uploaded pictures: nobody reviews them here, so they are shown at once.
        static SCServerInfoMsg ServerInfo()
        {
            SCServerInfoMsg info = new SCServerInfoMsg();
            info.SystemSwitch = ((1L << (int)ESystemSwitch.Max) - 1) & ~(1L << (int)ESystemSwitch.PicReview);
            info.SystemSwitch &= PassModeQuick ? ~(1L << (int)ESystemSwitch.PassModeMatchRoom) : -1L;
            info.ActivitySwitch = -1;
            info.MarketSwitch = -1;
            info.RankSwitch = -1;
            info.ServerTime = (int)new DateTimeOffset(Clock()).ToUnixTimeSeconds();
            info.FemaleNum = Players.FindAll(p => p.Info.Sex == 1).Count;
            info.MaleNum = Players.Count - info.FemaleNum;
            return info;
        }

        // The user info, the day's sign-in, then the bag and the body: the body's answer takes the client into the lobby (whose
        // sign-in menu opens if the sign-in state has come); a married player is told so.
        static void Enter(Client client, Player player)
        {
            Client other = Online(player.Info.CharId);
            client.Player = player;
            player.SignedIn = Clock();
            if (other != null && other != client)
            {
                other.Player = null;
            }
            client.Send(ServerInfo());
            client.Send(player.Info);
            ActSendSignInState(client);
            SCBagItemsInfoMsg bag = new SCBagItemsInfoMsg();
            bag.Items = new List<BaseItemInfo>(player.Bag);
            bag.BagCount = player.BagCount;
            bag.MaxBagCount = 200;
            client.Send(bag);
            SCBodyItemsInfoMsg body = new SCBodyItemsInfoMsg();
            body.AvatarItems = new List<AvatarItemInfo>(player.Body);
            body.VipAvatarInfoList = new List<AvatarInfo>();
            client.Send(body);
            ExpireMembership(client);
            Relation lovers = LoverOf(player);
            if (lovers != null && lovers.Married)
            {
                client.Send(new SCUpdateCharPropertyMsg { FriendType = 3 });
            }
        }
    }
}
