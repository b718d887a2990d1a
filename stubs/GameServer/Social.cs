// Stands in for the game server's social part: mail (the mailbox, reading, taking the items, and
// PostMail for what sends a player mail), friends (lists with the online state, search by name, add,
// delete, each told to the other player; following one into a room, random and tag search), chat (channels, whisper,
// horn, reports), passed on to the players they concern, and the popularity levels' prizes.
using System.Collections.Generic;
using ZenmeTec;

namespace GameServer
{
    /// <summary>One mail in a mailbox: its list entry, its content and whether its items were taken.</summary>
    public class MailEntry
    {
        public Mail Mail;
        public SCShowMailInfoMsg Info;
        public bool Taken;
    }

    public partial class Player
    {
        /// <summary>The players this one added; both ways is a friend, one way shows as attention to the other.</summary>
        public HashSet<long> Follows = new HashSet<long>();
        public List<MailEntry> Mails = new List<MailEntry>();
        /// <summary>Whether the friends were told that this player is online.</summary>
        public bool ToldOnline;
    }

    public partial class Server
    {
        static long lastMailId;
        // The horn item (baseitem row, first type horn) the horn channel uses up.
        const int HornId = 60101;
        // The server's tips of this part; the client shows message text 1000 + id.
        const MESSAGE_ID TipNoSuchPlayer = (MESSAGE_ID)501, TipFriendRequestSent = (MESSAGE_ID)502, TipOffline = (MESSAGE_ID)504,
            TipNotInRoom = (MESSAGE_ID)508;
        const int RandomSearchSize = 6;

        // ---------------- mail ----------------

        /// <summary>Puts a mail into the player's mailbox and tells the player if online.</summary>
        public static void PostMail(Player to, MailType type, string from, string title, string content, List<SimpleMallItem> items)
        {
            MailEntry entry = new MailEntry();
            entry.Mail = new Mail();
            entry.Mail.MailId = ++lastMailId;
            entry.Mail.Type = type;
            entry.Mail.Name = from;
            entry.Mail.Title = title;
            entry.Mail.Content = content;
            entry.Mail.CreateTime = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            entry.Info = new SCShowMailInfoMsg();
            entry.Info.MailId = entry.Mail.MailId;
            entry.Info.Title = title;
            entry.Info.Content = content;
            entry.Info.Items = items ?? new List<SimpleMallItem>();
            entry.Info.MoneyPrizeList = new List<MoneyPrize>();
            to.Mails.Add(entry);
            Client client = Online(to.Info.CharId);
            if (client != null)
            {
                SCNewMailMsg msg = new SCNewMailMsg();
                msg.Mail = entry.Mail;
                client.Send(msg);
            }
        }

        static MailEntry FindMail(Client client, long mailId)
        {
            return client.Player == null ? null : client.Player.Mails.Find(m => m.Mail.MailId == mailId);
        }

        // Newest first, the page after the mail the client got last; a mail whose items were taken is the client's
        // to keep (its own store) and delete, so it is listed no more.
        static void OnCSQueryReciveMailMsg(Client client, CSQueryReciveMailMsg msg)
        {
            SCReciveMailMsg answer = new SCReciveMailMsg();
            answer.Mails = new List<Mail>();
            for (int i = client.Player.Mails.Count - 1; i >= 0 && answer.Mails.Count < msg.PageSize; i--)
            {
                Mail mail = client.Player.Mails[i].Mail;
                if (!client.Player.Mails[i].Taken && (msg.CurrentMailId == 0 || mail.MailId < msg.CurrentMailId))
                {
                    answer.Mails.Add(mail);
                }
            }
            client.Send(answer);
        }

        static void OnCSShowMailInfoMsg(Client client, CSShowMailInfoMsg msg)
        {
            MailEntry entry = FindMail(client, msg.MailId);
            if (entry != null)
            {
                client.Send(entry.Info);
            }
        }

        // The mail's items go into the bag (as the mall's do), once.
        static void OnCSGetRewardByMailMsg(Client client, CSGetRewardByMailMsg msg)
        {
            MailEntry entry = FindMail(client, msg.MailId);
            if (entry == null)
            {
                return;
            }
            if (!entry.Taken)
            {
                entry.Taken = true;
                SCAddBagItemsMsg added = new SCAddBagItemsMsg();
                added.BaseItems = new List<BaseItemInfo>();
                foreach (SimpleMallItem item in entry.Info.Items)
                {
                    added.BaseItems.Add(GiveItem(client.Player, item.ItemId, item.Count, -1));
                }
                client.Send(added);
            }
            SCGetRewardByMailOkMsg answer = new SCGetRewardByMailOkMsg();
            answer.MailId = msg.MailId;
            client.Send(answer);
        }

        // An item given from the bag to another player reaches that player by mail (the text the giver wrote, the item).
        static void OnCSDonateItemMsg(Client client, CSDonateItemMsg msg)
        {
            Player receiver = FindPlayer(msg.TargetCharId);
            BaseItemInfo item = client.Player.Bag.Find(i => i.InstanceId == msg.InstanceId);
            if (receiver == null || item == null)
            {
                return;
            }
            int count = System.Math.Max(1, System.Math.Min(msg.Count, item.Count));
            item.Count -= count;
            if (item.Count <= 0)
            {
                client.Player.Bag.Remove(item);
                SCDeleteItemMsg deleted = new SCDeleteItemMsg();
                deleted.InstanceId = item.InstanceId;
                client.Send(deleted);
            }
            else
            {
                SCUpdateItemInfoMsg update = new SCUpdateItemInfoMsg();
                update.UpdateItems = new List<BaseItemInfo> { item };
                client.Send(update);
            }
            client.Send(new SCDonateOkMsg());
            RaiseIntimacy(client.Player, receiver, PresentIntimacy);
            SimpleMallItem given = new SimpleMallItem();
            given.ItemId = item.TemplateId;
            given.Count = count;
            PostMail(receiver, MailType.PACK_DONATE, client.Player.Info.Name, string.Empty, msg.Content ?? string.Empty, new List<SimpleMallItem> { given });
        }

        // ---------------- friends ----------------

        /// <summary>The card of a player as the friend lists show it.</summary>
        static BusinessCardInfo FriendCard(Player player)
        {
            BusinessCardInfo card = new BusinessCardInfo();
            card.CharId = player.Info.CharId;
            card.Name = player.Info.Name;
            card.Sex = player.Info.Sex;
            card.HeadIconId = player.Info.HeadIconId;
            card.Level = player.Info.Level;
            card.VipLevel = player.Info.VipLevel;
            card.TagId = player.Info.TagId;
            card.GuildId = player.Info.GuildId;
            card.GuildName = player.Info.GuildName ?? string.Empty;
            card.Online = Online(player.Info.CharId) != null;
            // The popularity the player's songs raised (Dance.cs) and the player's look (with what the player wears).
            card.PopularityTotal = player.Info.PopularityTotal;
            card.PopularityLevel = player.Info.PopularityLevel;
            card.ModelId = player.Info.ModelId;
            card.SkinColor = player.Info.SkinColor;
            card.Stature = player.Info.Stature;
            card.AvatarList = player.Body.ConvertAll(b => new AvatarInfo { TemplateId = b.TemplateId, DiyAreas = b.DiyAreas });
            card.VipAvatarList = new List<AvatarInfo>();
            card.Copy(player.Card);
            return card;
        }

        static bool AreFriends(Player a, Player b)
        {
            return a.Follows.Contains(b.Info.CharId) && b.Follows.Contains(a.Info.CharId);
        }

        /// <summary>The players of one of the player's lists: friends both ways, attention those who added the player alone.</summary>
        static List<Player> FriendsOf(Player player, EFriendType type)
        {
            List<Player> list = new List<Player>();
            foreach (Player other in Players)
            {
                if (other == player)
                {
                    continue;
                }
                if (type == EFriendType.Friend && AreFriends(player, other))
                {
                    list.Add(other);
                }
                else if (type == EFriendType.Attention && other.Follows.Contains(player.Info.CharId) && !player.Follows.Contains(other.Info.CharId))
                {
                    list.Add(other);
                }
            }
            return list;
        }

        /// <summary>Tells the online friends that the player came or went.</summary>
        static void TellFriendsOnline(Player player, bool online)
        {
            SCFriendOnlineStatusMsg msg = new SCFriendOnlineStatusMsg();
            msg.CharId = player.Info.CharId;
            msg.Online = online;
            List<Player> friends = FriendsOf(player, EFriendType.Friend);
            SendTo(p => friends.Contains(p), msg);
        }

        // The client asks for its friends' ids at the start, then for each list when the friend screen opens.
        static void OnCSQueryFriendListMsg(Client client, CSQueryFriendListMsg msg)
        {
            Player player = client.Player;
            if (!player.ToldOnline)
            {
                player.ToldOnline = true;
                TellFriendsOnline(player, true);
            }
            if (msg.OnlyCharId)
            {
                SCFriendCharIdListMsg ids = new SCFriendCharIdListMsg();
                ids.CharIds = FriendsOf(player, EFriendType.Friend).ConvertAll(p => p.Info.CharId);
                client.Send(ids);
                return;
            }
            SCFriendListMsg answer = new SCFriendListMsg();
            answer.FriendType = msg.FriendType;
            answer.FriendList = FriendsOf(player, (EFriendType)msg.FriendType).ConvertAll(FriendCard);
            client.Send(answer);
            // Each friend's intimacy (Relations.cs) that the run has raised, as the list shows it.
            if ((EFriendType)msg.FriendType == EFriendType.Friend)
            {
                foreach (Player friend in FriendsOf(player, EFriendType.Friend))
                {
                    if (Intimacy(player, friend) > 0)
                    {
                        client.Send(new SCCurrentIntimacyMsg { CharId = friend.Info.CharId, Intimacy = Intimacy(player, friend) });
                    }
                }
            }
        }

        // Which of the asked players are online (chat contacts).
        static void OnCSQueryOnlineCharMsg(Client client, CSQueryOnlineCharMsg msg)
        {
            SCOnlineFriendListMsg answer = new SCOnlineFriendListMsg();
            answer.Tid = msg.Tid;
            answer.OnlineFriendCharIdList = new List<long>();
            answer.OnlineFriendRomeIdList = new Dictionary<long, int>();
            if (msg.CharIdList != null)
            {
                answer.OnlineFriendCharIdList = msg.CharIdList.FindAll(id => Online(id) != null);
                // and the room each one is in (the friend list's room button)
                foreach (long id in answer.OnlineFriendCharIdList)
                {
                    Room room = FindPlayer(id).Room;
                    if (room != null)
                    {
                        answer.OnlineFriendRomeIdList[id] = room.Id;
                    }
                }
            }
            client.Send(answer);
        }

        // A player's card: by id (friend info) or by name (search); a name nobody has is told as a tip.
        static void OnCSShowBusinessCardInfoMsg(Client client, CSShowBusinessCardInfoMsg msg)
        {
            Player found = string.IsNullOrEmpty(msg.FindPlayName) ? FindPlayer(msg.FriendCharId) : FindPlayer(msg.FindPlayName);
            if (found == null)
            {
                SystemTip(client, TipNoSuchPlayer, msg.FindPlayName ?? string.Empty);
                return;
            }
            SCShowBusinessCardInfoResultMsg answer = new SCShowBusinessCardInfoResultMsg();
            answer.CardInfo = FriendCard(found);
            client.Send(answer);
        }

        // Adding one who added the player already makes both friends; else the other is told of the request (a notice that waits while offline).
        static void OnCSAddFriendMsg(Client client, CSAddFriendMsg msg)
        {
            Player player = client.Player;
            Player other = FindPlayer(msg.CharId);
            if (other == null || other == player)
            {
                return;
            }
            player.Follows.Add(other.Info.CharId);
            Client otherClient = Online(other.Info.CharId);
            if (AreFriends(player, other))
            {
                SCBecomeFriendMsg mine = new SCBecomeFriendMsg();
                mine.Info = FriendCard(other);
                client.Send(mine);
                if (otherClient != null)
                {
                    SCBecomeFriendMsg theirs = new SCBecomeFriendMsg();
                    theirs.Info = FriendCard(player);
                    otherClient.Send(theirs);
                }
                return;
            }
            SystemTip(client, TipFriendRequestSent, other.Info.Name);
            if (otherClient != null)
            {
                SCAddFriendNotifyMsg notify = new SCAddFriendNotifyMsg();
                notify.Info = FriendCard(player);
                otherClient.Send(notify);
            }
            Notify(other, NotificationType.ADD_FRIEND, player, 300, player.Info.Name);
        }

        // Deleting ends the friendship both ways; the other is told.
        static void OnCSDeleteFriendMsg(Client client, CSDeleteFriendMsg msg)
        {
            Player player = client.Player;
            Player other = FindPlayer(msg.CharId);
            player.Follows.Remove(msg.CharId);
            SCDeleteFriendMsg answer = new SCDeleteFriendMsg();
            answer.CharId = msg.CharId;
            client.Send(answer);
            if (other == null)
            {
                return;
            }
            other.Follows.Remove(player.Info.CharId);
            Client otherClient = Online(other.Info.CharId);
            if (otherClient != null)
            {
                SCDeletedByFriendMsg told = new SCDeletedByFriendMsg();
                told.CharId = player.Info.CharId;
                otherClient.Send(told);
            }
        }

        // A friend row's room button: the player joins the friend's room as by its number (Rooms.cs); a friend in no room
        // (gone since the list was shown) is told as a tip.
        static void OnCSFollowFriendMsg(Client client, CSFollowFriendMsg msg)
        {
            Player friend = FindPlayer(msg.CharId);
            if (friend == null || friend.Room == null)
            {
                SystemTip(client, TipNotInRoom, friend == null ? string.Empty : friend.Info.Name);
                return;
            }
            OnCSJoinDanceRoomMsg(client, new CSJoinDanceRoomMsg { RoomId = friend.Room.Id });
        }

        // The search page's random and tag search: up to six other players in a random order, those online first; a tag
        // (not 0) takes only the players whose card shows it.
        static void OnCSRandomQueryCharacterMsg(Client client, CSRandomQueryCharacterMsg msg)
        {
            List<Player> found = Players.FindAll(p => p != client.Player && (msg.TagId == 0 || p.Info.TagId == msg.TagId));
            found = new List<Player>(System.Linq.Enumerable.OrderBy(found, p => (Online(p.Info.CharId) == null ? 1 : 0) + System.Random.Shared.NextDouble()));
            SCRandomCharacterMsg answer = new SCRandomCharacterMsg();
            answer.CharInfos = found.GetRange(0, System.Math.Min(RandomSearchSize, found.Count)).ConvertAll(FriendCard);
            client.Send(answer);
        }

        /// <summary>A tip the client shows (message text 1000 + id), with its arguments.</summary>
        static void SystemTip(Client client, MESSAGE_ID id, params string[] args)
        {
            SCSystemInfoMsg tip = new SCSystemInfoMsg();
            tip.TipId = (short)id;
            tip.Argv = new List<string>(args);
            client.Send(tip);
        }

        static void OnLeaveSocial(Client client)
        {
            if (client.Player != null && client.Player.ToldOnline)
            {
                client.Player.ToldOnline = false;
                TellFriendsOnline(client.Player, false);
            }
        }

        // ---------------- chat ----------------

        // World and horn go to everyone online (a horn in the bag is used up), the guild channel to the guild, the room channel to the
        // sender's room, its players and watchers (the sender alone when in no room).
        static void OnCSChatMsg(Client client, CSChatMsg msg)
        {
            Player player = client.Player;
            SCChatMsg line = new SCChatMsg();
            line.Scope = msg.Scope;
            line.Content = msg.Content ?? string.Empty;
            line.SoundNameKey = msg.SoundNameKey ?? string.Empty;
            line.FromAccountId = player.Info.AccountId;
            line.FromCharId = player.Info.CharId;
            line.FromName = player.Info.Name;
            line.Sex = player.Info.Sex;
            line.FromCharHeadIcon = player.Info.HeadIconId ?? string.Empty;
            line.FromCharVipLevel = player.Info.VipLevel;
            line.FromPlayer = BaseInfo(player);
            switch ((ECHAT_CHANNEL)msg.Scope)
            {
                case ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY:
                    SendTo(p => p.Info.GuildId != 0 && p.Info.GuildId == player.Info.GuildId, line);
                    break;
                case ECHAT_CHANNEL.CHAT_CHANNEL_ROOM:
                    if (player.Room != null)
                    {
                        SendToRoom(player.Room, line, null);
                    }
                    else
                    {
                        client.Send(line);
                    }
                    break;
                case ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER:
                    BaseItemInfo horn = player.Bag.Find(b => b.TemplateId == HornId);
                    if (horn != null)
                    {
                        TakeItem(client, horn, 1);
                    }
                    SendTo(p => true, line);
                    break;
                default:
                    SendTo(p => true, line);
                    break;
            }
        }

        // The target gets the line from the sender; the sender gets it back as its own (status 1) under the target's name.
        static void OnCSWhisperMsg(Client client, CSWhisperMsg msg)
        {
            Player player = client.Player;
            Player target = msg.TargetCharId != 0 ? FindPlayer(msg.TargetCharId) : FindPlayer(msg.TargetName);
            Client targetClient = target == null ? null : Online(target.Info.CharId);
            if (targetClient == null)
            {
                SystemTip(client, TipOffline, msg.TargetName ?? string.Empty);
                return;
            }
            targetClient.Send(Whisper(player, msg, 0));
            client.Send(Whisper(target, msg, 1));
        }

        // A line reported from its pop menu; a server keeps it for the staff to read, the reporter waits for nothing.
        static void OnCSReportChatMsg(Client client, CSReportChatMsg msg)
        {
            System.Console.WriteLine("chat report by " + client.Player.Info.Name + " of " + msg.ReportedCharId + ": " + msg.Content);
        }

        static SCWhisperMsg Whisper(Player from, CSWhisperMsg msg, byte status)
        {
            SCWhisperMsg line = new SCWhisperMsg();
            line.Content = msg.Content ?? string.Empty;
            line.SoundNameKey = msg.SoundNameKey ?? string.Empty;
            line.FromAccountId = from.Info.AccountId;
            line.FromCharId = from.Info.CharId;
            line.FromName = from.Info.Name;
            line.FromSex = from.Info.Sex;
            line.FromHeaderIcon = from.Info.HeadIconId ?? string.Empty;
            line.FromVipLevel = from.Info.VipLevel;
            line.FromPlayer = BaseInfo(from);
            line.Status = status;
            return line;
        }

        // ---------------- popularity ----------------

        // The popularity prizes' answers (SCPopLevelPrizeTipMsg.ErrorId; the client shows message text 1000 + id).
        const short TipPopPrizeTaken = 505, TipPopLevelNotReached = 506, TipPopPrizeTakenBefore = 507;

        // A popularity level's prize (the popularity screen's Take): the level's popularitylevel row names the user flag that
        // marks its prize taken (AwardFlag) and the func group of the prize (Function, read as FuncPrizes reads any). Refused
        // before the player's popularity level reaches the level, and once taken.
        static void OnCSGetPopLevelPrizeMsg(Client client, CSGetPopLevelPrizeMsg msg)
        {
            Player player = client.Player;
            PopularityLevel row = PopularityLevels().Find(l => l.NLevel == msg.PopLevel);
            short tip = row == null || player.Info.PopularityLevel < row.NLevel ? TipPopLevelNotReached
                : HasFlag(player, row.AwardFlag) ? TipPopPrizeTakenBefore : TipPopPrizeTaken;
            if (tip == TipPopPrizeTaken)
            {
                SetFlag(player, row.AwardFlag);
                client.Send(new SCUpdateCharPropertyMsg { Flags = player.Info.Flags });
                FuncPrizes(row.Function, out List<NumberPrize> money, out List<ItemPrize> items);
                GivePrizes(client, money, items);
            }
            client.Send(new SCPopLevelPrizeTipMsg { ErrorId = tip });
        }

        // The user's flags as the client reads them (ControlPlayer.InitCounters): flag i is bit 7 - i % 8 of byte i / 8.
        static bool HasFlag(Player player, int flag)
        {
            byte[] flags = player.Info.Flags ?? new byte[0];
            return flag / 8 < flags.Length && (flags[flag / 8] & (1 << (7 - flag % 8))) != 0;
        }

        static void SetFlag(Player player, int flag)
        {
            byte[] flags = player.Info.Flags ?? new byte[0];
            if (flag / 8 >= flags.Length)
            {
                System.Array.Resize(ref flags, flag / 8 + 1);
            }
            flags[flag / 8] |= (byte)(1 << (7 - flag % 8));
            player.Info.Flags = flags;
        }
    }
}
