// Stands in for the game server's relations between players: guilds (create, list, apply and accept,
// members, notice, rename, course, awards and boards), lovers and close friends, business cards with their
// photo albums, presents sent from one player to another and gift boxes; kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using ZenmeTec;

namespace GameServer
{
    /// <summary>A guild: what the lists show, its members (the leader first) and who applied.</summary>
    public class Guild
    {
        public GuildBaseInfo Info = new GuildBaseInfo();
        public List<Player> Members = new List<Player>();
        public List<Player> Applicants = new List<Player>();
        /// <summary>The guild tasks its leader accepted.</summary>
        public HashSet<int> Accepted = new HashSet<int>();
        /// <summary>The last song its members danced together that counted for its tasks (a room's dancers share the song).</summary>
        public CSQuickStartMsg CountedSong;
        /// <summary>The players invited (a GUILD_INVITE notice) who have not answered yet.</summary>
        public HashSet<Player> Invited = new HashSet<Player>();
    }

    /// <summary>Two players as close friends or lovers: what each calls the other and each one's mood words and voice message.</summary>
    public class Relation
    {
        public Player A;
        public Player B;
        public bool Lover;
        public bool Married;
        /// <summary>The pair's pose (a socialanimation row, 0: none) and the wedding-age rings each took (bit level-1).</summary>
        public int Pose;
        public Dictionary<Player, int> Rings = new Dictionary<Player, int>();
        public Dictionary<Player, string> Names = new Dictionary<Player, string>();
        public Dictionary<Player, string> Moods = new Dictionary<Player, string>();
        public Dictionary<Player, string> Voices = new Dictionary<Player, string>();

        public Player Other(Player one)
        {
            return one == A ? B : A;
        }

        public bool Has(Player one)
        {
            return one == A || one == B;
        }
    }

    public partial class Player
    {
        /// <summary>The guild the player is in, or null.</summary>
        public Guild Guild;
        /// <summary>The guild courses whose award the player took, and the guild boards (ranking types) whose award he took.</summary>
        public HashSet<int> GuildTasksTaken = new HashSet<int>();
        public HashSet<byte> GuildAwardsTaken = new HashSet<byte>();
        /// <summary>The player's last guild sign-in (unix seconds, 0: none) and what he donated to his guild (its worth in gold).</summary>
        public int GuildSignedIn;
        public int GuildDonated;
        /// <summary>Who asked this player to be close friends, or lovers, and waits for the answer.</summary>
        public HashSet<long> AskedCloseFriend = new HashSet<long>();
        public HashSet<long> AskedLover = new HashSet<long>();
        /// <summary>What the player wrote on the card (birthday, height, weight, mood words, open or not: a new card open, as the client's own).</summary>
        public BusinessCardInfo Card = new BusinessCardInfo { Open = true };
        /// <summary>The presents the player got, newest first.</summary>
        public List<Wish> Gifts = new List<Wish>();
    }

    public partial class Server
    {
        static readonly List<Guild> Guilds = new List<Guild>();
        static long lastGuildId;
        static long lastGiftId;
        /// <summary>The server tip (message text 1000 + id) of a guild name that cannot be used.</summary>
        const MESSAGE_ID NameRefusedTip = MESSAGE_ID.GUILD_RENAME_ERROR - 1000;
        /// <summary>The guild rename card (baseitem row, first type guild rename) and the heart gift box that holds one (use function 2301: gold, item).</summary>
        const int GuildRenameCardId = 60106, HeartBoxId = 61101;

        // ---------------- guilds ----------------

        static GuildMemInfo MemInfo(Guild guild, Player player)
        {
            GuildMemInfo info = new GuildMemInfo();
            info.PlayBaseInfo = BaseInfo(player);
            info.Degree = guild.Members.IndexOf(player) == 0 ? GuildDegree.DegreeLeader : GuildDegree.DegreeMember;
            info.Online = Online(player.Info.CharId) != null;
            info.MoodMessage = string.Empty;
            info.Location = string.Empty;
            info.LastSignInDate = player.GuildSignedIn;
            info.DonateValue = player.GuildDonated;
            return info;
        }

        /// <summary>The guild as the player sees it in a list (ApplyFlag: the player applied).</summary>
        static GuildBaseInfo GuildInfo(Guild guild, Player viewer)
        {
            GuildBaseInfo info = guild.Info;
            info.MemberCount = guild.Members.Count;
            info.LeaderInfo = MemInfo(guild, guild.Members[0]);
            info.ApplyFlag = guild.Applicants.Contains(viewer) ? 1 : 0;
            int levels = 0;
            foreach (Player member in guild.Members)
            {
                levels += member.Info.Level;
            }
            info.AverageLevel = (short)(levels / guild.Members.Count);
            info.PopularityCount = GuildScore(guild, ERankingType.GuildpopWeek);
            return info;
        }

        static void SendGuildList(Client client, GuildSortType type, int start, int count, List<Guild> guilds)
        {
            SCGuildListResultMsg answer = new SCGuildListResultMsg();
            answer.QueryType = type;
            answer.StartIndex = start;
            answer.TotalCount = guilds.Count;
            answer.GuildList = new List<GuildBaseInfo>();
            for (int i = start; i < guilds.Count && i < start + count; i++)
            {
                answer.GuildList.Add(GuildInfo(guilds[i], client.Player));
            }
            client.Send(answer);
        }

        /// <summary>Tells the player's client its guild (none: id 0), its own sign-in and donation there, and the members.</summary>
        static void SendMyGuild(Client client)
        {
            Guild guild = client.Player.Guild;
            SCMyGuildInfoResultMsg mine = new SCMyGuildInfoResultMsg();
            mine.MyGuildInfo = guild == null ? new GuildBaseInfo() : GuildInfo(guild, client.Player);
            client.Send(mine);
            if (guild == null)
            {
                return;
            }
            client.Send(new SCUpdateGuildPropertyMsg { LastSignInDate = client.Player.GuildSignedIn, DonateValue = client.Player.GuildDonated });
            SCGuildMemListResultMsg members = new SCGuildMemListResultMsg();
            members.StartIndex = 0;
            members.TotalCount = guild.Members.Count;
            members.MemList = guild.Members.ConvertAll(p => MemInfo(guild, p));
            client.Send(members);
        }

        static void SetGuild(Player player, Guild guild)
        {
            player.Guild = guild;
            player.Info.GuildId = guild == null ? 0 : guild.Info.GuildId;
            player.Info.GuildName = guild == null ? string.Empty : guild.Info.GuildName;
        }

        static void OnCSQueryMyGuildInfoMsg(Client client, CSQueryMyGuildInfoMsg msg)
        {
            SendMyGuild(client);
        }

        // The guilds in the order asked: by members, their average level, popularity or the guild's honor (the run keeps no VIP
        // experience: by it, as they were made).
        static void OnCSQueryGuildListMsg(Client client, CSQueryGuildListMsg msg)
        {
            GuildSortType type = msg.QueryType;
            Func<Guild, long> by = type == GuildSortType.MemberCount ? g => g.Members.Count
                : type == GuildSortType.MemberLevel ? g => GuildInfo(g, client.Player).AverageLevel
                : type == GuildSortType.MemberPopularity ? g => GuildScore(g, ERankingType.GuildpopWeek)
                : type == GuildSortType.Honor ? g => g.Info.Honor : g => 0;
            SendGuildList(client, type, msg.StartIndex, msg.Count, Guilds.OrderByDescending(by).ToList());
        }

        static void OnCSMyApplyGuildListMsg(Client client, CSMyApplyGuildListMsg msg)
        {
            SendGuildList(client, GuildSortType.MyApply, 0, Guilds.Count, Guilds.FindAll(g => g.Applicants.Contains(client.Player)));
        }

        static void OnCSSearchGuildListMsg(Client client, CSSearchGuildListMsg msg)
        {
            SendGuildList(client, GuildSortType.Search, 0, Guilds.Count, Guilds.FindAll(g => g.Info.GuildName.Contains(msg.GuildName)));
        }

        // A new guild of that name with the player as its leader; a name in use or a player in a guild is told as a tip.
        static void OnCSGuildCreateMsg(Client client, CSGuildCreateMsg msg)
        {
            Player player = client.Player;
            if (string.IsNullOrEmpty(msg.GuildName) || player.Guild != null || Guilds.Exists(g => g.Info.GuildName == msg.GuildName))
            {
                SCSystemInfoMsg tip = new SCSystemInfoMsg();
                tip.TipId = (short)NameRefusedTip;
                tip.Argv = new List<string>();
                client.Send(tip);
                return;
            }
            Guild guild = new Guild();
            guild.Info.GuildId = ++lastGuildId;
            guild.Info.GuildName = msg.GuildName;
            guild.Info.NoticeBoard = msg.NoticeBoard ?? string.Empty;
            guild.Info.GuildIcon = string.Empty;
            guild.Info.Level = 1;
            guild.Info.LimitCount = 30;
            guild.Members.Add(player);
            Guilds.Add(guild);
            foreach (Guild other in Guilds)
            {
                other.Applicants.Remove(player);
            }
            SetGuild(player, guild);
            SendMyGuild(client);
        }

        // The application waits in the guild's list; the leader, if online, is told of it.
        static void OnCSAddApplyListMsg(Client client, CSAddApplyListMsg msg)
        {
            Guild guild = Guilds.Find(g => g.Info.GuildId == msg.GuildId);
            if (guild == null || client.Player.Guild != null)
            {
                return;
            }
            if (!guild.Applicants.Contains(client.Player))
            {
                guild.Applicants.Add(client.Player);
            }
            SCApplyGuildResultMsg answer = new SCApplyGuildResultMsg();
            answer.GuildId = guild.Info.GuildId;
            answer.ErrorCode = 0;
            client.Send(answer);
        }

        static void OnCSGuildRemoveApplyMsg(Client client, CSGuildRemoveApplyMsg msg)
        {
            Guild guild = Guilds.Find(g => g.Info.GuildId == msg.GuildId);
            if (guild != null)
            {
                guild.Applicants.Remove(client.Player);
            }
        }

        static void OnCSQueryApplyListMsg(Client client, CSQueryApplyListMsg msg)
        {
            Guild guild = client.Player.Guild;
            SCApplyListResultMsg answer = new SCApplyListResultMsg();
            answer.StartIndex = msg.StartIndex;
            answer.MemList = new List<GuildMemInfo>();
            if (guild != null)
            {
                answer.TotalCount = guild.Applicants.Count;
                for (int i = msg.StartIndex; i < guild.Applicants.Count && i < msg.StartIndex + msg.Count; i++)
                {
                    GuildMemInfo info = MemInfo(guild, guild.Applicants[i]);
                    info.Degree = GuildDegree.DegreeMember;
                    answer.MemList.Add(info);
                }
            }
            client.Send(answer);
        }

        // The leader takes the applicant in: the members hear of the new one, who gets the guild.
        static void OnCSAllowJoinGuildMsg(Client client, CSAllowJoinGuildMsg msg)
        {
            Guild guild = client.Player.Guild;
            Player joiner = FindPlayer(msg.AllowCharId);
            if (guild == null || joiner == null || !guild.Applicants.Contains(joiner) || joiner.Guild != null)
            {
                return;
            }
            JoinGuild(guild, joiner);
        }

        /// <summary>The player joins the guild (his applications lapse): the members hear of the new one, who gets the guild.</summary>
        static void JoinGuild(Guild guild, Player joiner)
        {
            foreach (Guild other in Guilds)
            {
                other.Applicants.Remove(joiner);
            }
            guild.Members.Add(joiner);
            SetGuild(joiner, guild);
            SCGuildMemberJoinMsg joined = new SCGuildMemberJoinMsg();
            joined.MemInfo = MemInfo(guild, joiner);
            SendTo(p => p != joiner && guild.Members.Contains(p), joined);
            Client joinerClient = Online(joiner.Info.CharId);
            if (joinerClient != null)
            {
                SendMyGuild(joinerClient);
            }
        }

        /// <summary>The text (1000 + id) of a guild invite's notice: who invites, to which guild.</summary>
        const short GuildInviteLangId = 310;

        // A member invites a player in no guild: the invitee gets a GUILD_INVITE notice naming the guild (its id first).
        static void OnCSInviteJoinGuildMsg(Client client, CSInviteJoinGuildMsg msg)
        {
            Guild guild = client.Player.Guild;
            Player invitee = FindPlayer(msg.CharId);
            if (guild == null || invitee == null || invitee.Guild != null)
            {
                return;
            }
            guild.Invited.Add(invitee);
            NotifyAbout(invitee, NotificationType.GUILD_INVITE, client.Player, guild.Info.GuildId, GuildInviteLangId, client.Player.Info.Name, guild.Info.GuildName);
        }

        // The invitee's Agree or Refuse on the notice: agreed, he joins the guild that invited him, if it has room (else the full tip).
        static void OnCSAgreeJoinGuildMsg(Client client, CSAgreeJoinGuildMsg msg)
        {
            Guild guild = Guilds.Find(g => g.Info.GuildId == msg.GuildId);
            if (guild == null || !guild.Invited.Remove(client.Player) || msg.AgreeType != (byte)EHandleInvite.Agree || client.Player.Guild != null)
            {
                return;
            }
            if (guild.Members.Count >= guild.Info.LimitCount)
            {
                SystemTip(client, MESSAGE_ID.GUILD_FULL - 1000);
                return;
            }
            JoinGuild(guild, client.Player);
        }

        // The leader's recruit call: a horn line naming the guild to every player online (the client writes its recruit text).
        static void OnCSGuildWorldInviteMsg(Client client, CSGuildWorldInviteMsg msg)
        {
            Player player = client.Player;
            Guild guild = player.Guild;
            if (guild == null || guild.Members[0] != player)
            {
                return;
            }
            SendTo(p => true, new SCChatMsg
            {
                Scope = (int)ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER, Content = string.Empty, SoundNameKey = string.Empty, GuildId = guild.Info.GuildId,
                FromAccountId = player.Info.AccountId, FromCharId = player.Info.CharId, FromName = player.Info.Name, Sex = player.Info.Sex,
                FromCharHeadIcon = player.Info.HeadIconId ?? string.Empty, FromCharVipLevel = player.Info.VipLevel, FromPlayer = BaseInfo(player),
            });
        }

        static void OnCSGuildReuseApplyMsg(Client client, CSGuildReuseApplyMsg msg)
        {
            if (client.Player.Guild != null)
            {
                client.Player.Guild.Applicants.RemoveAll(p => p.Info.CharId == msg.CharId);
            }
        }

        // The leader hands the guild over to another member (who comes first in the list); the members are told.
        static void OnCSTransferDegreeMsg(Client client, CSTransferDegreeMsg msg)
        {
            Guild guild = client.Player.Guild;
            Player target = FindPlayer(msg.TransferCharId);
            if (guild == null || guild.Members[0] != client.Player || target == client.Player || !guild.Members.Contains(target))
            {
                return;
            }
            guild.Members.Remove(target);
            guild.Members.Insert(0, target);
            SCGuildTransferLeaderMsg told = new SCGuildTransferLeaderMsg();
            told.SourceCharId = client.Player.Info.CharId;
            told.TargetCharId = target.Info.CharId;
            SendTo(p => guild.Members.Contains(p), told);
        }

        // Leaving (or dissolving when alone): the members and the player are told.
        static void OnCSQuitGuildMsg(Client client, CSQuitGuildMsg msg)
        {
            if (client.Player.Guild != null)
            {
                LeaveGuild(client.Player.Guild, client.Player);
            }
        }

        // The leader puts another member out: every member, the one put out too, is told as of a member's own quit.
        static void OnCSGuildKickPlayerMsg(Client client, CSGuildKickPlayerMsg msg)
        {
            Guild guild = client.Player.Guild;
            Player member = FindPlayer(msg.KickCharId);
            if (guild == null || guild.Members[0] != client.Player || member == client.Player || member == null || !guild.Members.Contains(member))
            {
                return;
            }
            LeaveGuild(guild, member);
        }

        /// <summary>The player leaves the guild (the last one: it is gone); the members and the player are told.</summary>
        static void LeaveGuild(Guild guild, Player player)
        {
            SCGuildMemberQuitMsg quit = new SCGuildMemberQuitMsg();
            quit.CharId = player.Info.CharId;
            SendTo(p => guild.Members.Contains(p), quit);
            guild.Members.Remove(player);
            SetGuild(player, null);
            if (guild.Members.Count == 0)
            {
                Guilds.Remove(guild);
            }
        }

        static void OnCSModifyNoticeMsg(Client client, CSModifyNoticeMsg msg)
        {
            Guild guild = client.Player.Guild;
            if (guild == null)
            {
                return;
            }
            SCUpdateGuildBaseInfoMsg update = new SCUpdateGuildBaseInfoMsg();
            if (msg.NoticeBoard != null)
            {
                guild.Info.NoticeBoard = msg.NoticeBoard;
                update.NoticeBoard = msg.NoticeBoard;
            }
            if (msg.HeadIcon != null)
            {
                guild.Info.GuildIcon = msg.HeadIcon;
                update.GuildIcon = msg.HeadIcon;
            }
            SendTo(p => guild.Members.Contains(p), update);
        }

        // A new name for the player's guild, unless another guild has it.
        static void OnCSChangeGuildNameMsg(Client client, CSChangeGuildNameMsg msg)
        {
            Guild guild = client.Player.Guild;
            SCOperResultMsg answer = new SCOperResultMsg();
            answer.OperType = ResultOperType.CHANGE_GUILD_NAME;
            if (guild == null || Guilds.Exists(g => g.Info.GuildName == msg.GuildName))
            {
                answer.LangId = (short)NameRefusedTip;
                client.Send(answer);
                return;
            }
            guild.Info.GuildName = msg.GuildName;
            foreach (Player member in guild.Members)
            {
                member.Info.GuildName = msg.GuildName;
            }
            BaseItemInfo card = client.Player.Bag.Find(b => b.TemplateId == GuildRenameCardId);
            if (card != null)
            {
                TakeItem(client, card, 1);
            }
            answer.Result = 1;
            client.Send(answer);
        }

        // ---------------- guild sign-in and donation ----------------

        static GuildCfg GuildSettings()
        {
            return ReadTable(new BaseCfg(), "basecfg").GuildCfg;
        }

        /// <summary>Adds to one of the player's byte day counters and tells the client the counters.</summary>
        static void AddDayCounter(Client client, int index, int add)
        {
            List<short> counters = client.Player.Info.ByteDayLoopCounterList ?? (client.Player.Info.ByteDayLoopCounterList = new List<short>());
            while (counters.Count <= index)
            {
                counters.Add(0);
            }
            counters[index] += (short)add;
            client.Send(new SCUpdateCharPropertyMsg { ByteDayLoopCounterList = new List<short>(counters) });
        }

        /// <summary>Tells every member how the member stands (his sign-in and donation in the members' list).</summary>
        static void SendMemberStatus(Guild guild, Player member)
        {
            SendTo(p => guild.Members.Contains(p), new SCGuildUpdateMemberStatusMsg { MemInfo = MemInfo(guild, member) });
        }

        // The day's sign-in in the guild, once a day (the user's day counter basecfg GuildCfg.LoopGuildSignIn): the client is told
        // the counter and the sign-in's date (its button goes), the members the member's sign-in.
        static void OnCSGuildSignInMsg(Client client, CSGuildSignInMsg msg)
        {
            Player player = client.Player;
            int loop = GuildSettings().LoopGuildSignIn;
            List<short> counters = player.Info.ByteDayLoopCounterList;
            if (player.Guild == null || counters != null && loop < counters.Count && counters[loop] > 0)
            {
                return;
            }
            AddDayCounter(client, loop, 1);
            player.GuildSignedIn = (int)new DateTimeOffset(Clock()).ToUnixTimeSeconds();
            client.Send(new SCUpdateGuildPropertyMsg { LastSignInDate = player.GuildSignedIn });
            SendMemberStatus(player.Guild, player);
        }

        // A donation of gold and bound diamonds, refused short of either (the no-money tip). Paid, it counts on the user's day
        // counter GuildCfg.LoopDonate; its worth in gold (a bound diamond worth GoldDonateRate / DiamondDonateRate gold) adds to
        // the donor's donate value and to the guild's honor, which levels the guild up at its baseguild row's NextLevelExp (while
        // a row of the next level exists); it counts for the guild's accepted tasks of scene CheckSpend (money spent).
        static void OnCSGuildDonateMsg(Client client, CSGuildDonateMsg msg)
        {
            Player player = client.Player;
            Guild guild = player.Guild;
            SCUserInfoMsg info = player.Info;
            if (guild == null || msg.Gold < 0 || msg.BindDiamond < 0 || msg.Gold + msg.BindDiamond == 0)
            {
                return;
            }
            if (msg.Gold > info.Coupon || msg.BindDiamond > info.FreeIb)
            {
                SystemTip(client, MESSAGE_ID.NO_MONEY - 1000);
                return;
            }
            info.Coupon -= msg.Gold;
            info.FreeIb -= msg.BindDiamond;
            SendMoney(client);
            GuildCfg cfg = GuildSettings();
            AddDayCounter(client, cfg.LoopDonate, 1);
            int worth = msg.Gold + msg.BindDiamond * cfg.GoldDonateRate / Math.Max(1, cfg.DiamondDonateRate);
            player.GuildDonated += worth;
            client.Send(new SCUpdateGuildPropertyMsg { DonateValue = player.GuildDonated });
            SendMemberStatus(guild, player);
            List<BaseGuild> levels = ReadTable(new BaseGuildArray(), "baseguild").VBaseGuild ?? new List<BaseGuild>();
            GuildBaseInfo guildInfo = guild.Info;
            int from = guildInfo.Level;
            guildInfo.Honor += worth;
            while (levels.Exists(r => r.Level == guildInfo.Level + 1) && guildInfo.Honor >= levels.Find(r => r.Level == guildInfo.Level).NextLevelExp)
            {
                guildInfo.Level++;
            }
            SendTo(p => guild.Members.Contains(p), new SCUpdateGuildBaseInfoMsg { Honor = guildInfo.Honor, Level = guildInfo.Level });
            if (guildInfo.Level != from)
            {
                SendTo(p => guild.Members.Contains(p), new SCGuildLevelUpMsg { SourceLevel = from, CurrentLevel = guildInfo.Level });
            }
            GuildCount(guild, ECourseScene.CheckSpend);
        }

        // ---------------- guild course and awards ----------------

        // The guild tasks are the basecourse rows of type GUILD. An accepted task is active for every member until the guild's
        // counters reach what the row's counters (VCountGlobalGroup, CountType 10: the guild's 32-bit counters) ask; then it is
        // complete, and each member may take its award (the row's func group) once.
        const int GuildCounter = 10;

        static List<BaseCourse> GuildTaskRows()
        {
            return CourseRows().FindAll(r => r.CourseType == ECourseType.GUILD);
        }

        static bool GuildTaskDone(Guild guild, BaseCourse row)
        {
            List<int> counters = guild.Info.IntCounterList ?? new List<int>();
            foreach (CountGlobalGroup count in row.VCountGlobalGroup ?? new List<CountGlobalGroup>())
            {
                if (count.CountType != GuildCounter || count.CountID >= counters.Count || counters[count.CountID] < count.CountMax)
                {
                    return false;
                }
            }
            return row.VCountGlobalGroup != null && row.VCountGlobalGroup.Count > 0;
        }

        static CourseTaskData GuildTask(Guild guild, BaseCourse row, Player viewer)
        {
            CourseTaskData task = new CourseTaskData();
            task.CourseId = row.CourseID;
            task.State = guild == null || !guild.Accepted.Contains(row.CourseID) || viewer.GuildTasksTaken.Contains(row.CourseID) ? CourseTaskState.NotActive
                : GuildTaskDone(guild, row) ? CourseTaskState.Complete : CourseTaskState.Active;
            CoursePrizes(row, viewer.Info.Sex, out List<NumberPrize> money, out List<ItemPrize> items);
            task.NumberPrizeList = money;
            task.ItemPrizeList = items;
            return task;
        }

        static void OnCSGuildTaskListMsg(Client client, CSGuildTaskListMsg msg)
        {
            Guild guild = client.Player.Guild;
            SCGuildTaskListMsg answer = new SCGuildTaskListMsg();
            answer.TaskList = GuildTaskRows().ConvertAll(row => GuildTask(guild, row, client.Player));
            client.Send(answer);
        }

        // The leader may accept the tasks not accepted yet.
        static void OnCSGuildAcceptTaskIdsMsg(Client client, CSGuildAcceptTaskIdsMsg msg)
        {
            Guild guild = client.Player.Guild;
            SCGuildAcceptTaskIdsMsg answer = new SCGuildAcceptTaskIdsMsg();
            answer.TaskIds = new List<int>();
            if (guild != null && guild.Members[0] == client.Player)
            {
                answer.TaskIds = GuildTaskRows().ConvertAll(row => row.CourseID).FindAll(id => !guild.Accepted.Contains(id));
            }
            client.Send(answer);
        }

        /// <summary>Tells each online member the task as he sees it.</summary>
        static void SyncGuildTask(Guild guild, BaseCourse row)
        {
            foreach (Player member in guild.Members)
            {
                Online(member.Info.CharId)?.Send(new SCGuildSyncCourseTaskProcessMsg { TaskData = GuildTask(guild, row, member) });
            }
        }

        // An accepted task becomes active for every member.
        static void OnCSAcceptGuildTaskMsg(Client client, CSAcceptGuildTaskMsg msg)
        {
            Guild guild = client.Player.Guild;
            BaseCourse row = GuildTaskRows().Find(r => r.CourseID == msg.CourseId);
            if (guild == null || guild.Members[0] != client.Player || row == null || guild.Accepted.Contains(msg.CourseId))
            {
                return;
            }
            guild.Accepted.Add(msg.CourseId);
            SyncGuildTask(guild, row);
            OnCSGuildAcceptTaskIdsMsg(client, new CSGuildAcceptTaskIdsMsg());
        }

        // A complete task's award, once for each member.
        static void OnCSFinishGuildTaskMsg(Client client, CSFinishGuildTaskMsg msg)
        {
            Guild guild = client.Player.Guild;
            BaseCourse row = GuildTaskRows().Find(r => r.CourseID == msg.CourseId);
            if (guild == null || row == null || GuildTask(guild, row, client.Player).State != CourseTaskState.Complete)
            {
                return;
            }
            client.Player.GuildTasksTaken.Add(row.CourseID);
            GiveCoursePrizes(client, row);
            client.Send(new SCFinishGuildTaskMsg());
            client.Send(new SCGuildSyncCourseTaskProcessMsg { TaskData = GuildTask(guild, row, client.Player) });
        }

        // A song danced in a room by members of the guild (told by the activities part for each dancer; it counts once) counts
        // for the guild's tasks counted at a song's end (CourseScene Gameover).
        static void GuildSongDanced(Player player, List<Player> partners)
        {
            Guild guild = player.Guild;
            if (guild == null || player.Room == null || !partners.Exists(p => p.Guild == guild) || guild.CountedSong == player.Dance)
            {
                return;
            }
            guild.CountedSong = player.Dance;
            GuildCount(guild, ECourseScene.Gameover);
        }

        /// <summary>Adds one on the guild's counters that its accepted, not yet done tasks of the scene count; the members see the
        /// counters and the tasks.</summary>
        static void GuildCount(Guild guild, ECourseScene scene)
        {
            List<int> counters = guild.Info.IntCounterList ?? (guild.Info.IntCounterList = new List<int>());
            List<BaseCourse> counted = GuildTaskRows().FindAll(row => guild.Accepted.Contains(row.CourseID) && row.CourseScene == scene && !GuildTaskDone(guild, row));
            if (counted.Count == 0)
            {
                return;
            }
            CountSong(counted, GuildCounter, counters);
            SendTo(p => guild.Members.Contains(p), new SCUpdateGuildBaseInfoMsg { IntCounterList = new List<int>(counters) });
            counted.ForEach(row => SyncGuildTask(guild, row));
        }

        // The guild boards (GuildexpWeek, GuildpopWeek): the run's guilds by their members' experience or popularity.
        static long GuildScore(Guild guild, ERankingType type)
        {
            long score = 0;
            foreach (Player member in guild.Members)
            {
                score += type == ERankingType.GuildexpWeek ? member.Info.Exp : member.Info.PopularityTotal;
            }
            return score;
        }

        static List<Guild> GuildBoard(ERankingType type)
        {
            List<Guild> board = new List<Guild>(Guilds);
            board.Sort((a, b) => GuildScore(b, type).CompareTo(GuildScore(a, type)));
            return board;
        }

        /// <summary>A guild board's rows from the start to the end rank asked (from the rankings part), each the guild and its leader.</summary>
        static void SendGuildBoard(Client client, CSQueryRankListMsg msg)
        {
            ERankingType type = (ERankingType)msg.RankType;
            List<Guild> board = GuildBoard(type);
            SCRankListMsg answer = new SCRankListMsg();
            answer.RankType = msg.RankType;
            answer.StartRank = msg.StartRank;
            answer.EndRank = msg.EndRank;
            answer.RankCount = board.Count;
            answer.RankInfoList = new List<RankInfo>();
            for (int i = msg.StartRank; i < board.Count && i <= msg.EndRank; ++i)
            {
                Guild guild = board[i];
                Player leader = guild.Members[0];
                RankInfo info = new RankInfo();
                info.CharIdList = new List<long> { leader.Info.CharId };
                info.NameList = new List<string> { leader.Info.Name };
                info.SexList = new List<byte> { leader.Info.Sex };
                info.HeadIconList = new List<string> { leader.Info.HeadIconId ?? string.Empty };
                info.ActionList = new List<int> { 0 };
                info.PlayerBaseInfos = new List<PlayerBaseInfo> { BaseInfo(leader) };
                info.Score = GuildScore(guild, type);
                info.GuildInfo = new GuildRankInfo { GuildLevel = guild.Info.Level, GuildMemberCount = guild.Members.Count, GuildName = guild.Info.GuildName, HeadIcon = guild.Info.GuildIcon ?? string.Empty };
                answer.RankInfoList.Add(info);
            }
            Guild mine = client.Player.Guild;
            answer.SelfRank = mine != null ? board.IndexOf(mine) + 1 : 0;
            answer.SelfScore = mine != null ? GuildScore(mine, type) : 0;
            client.Send(answer);
        }

        /// <summary>The guildrankaward row of the board that the player's guild is ranked in, or null.</summary>
        static GuildRankAward GuildAwardRow(Player player, ERankingType type)
        {
            int rank = player.Guild != null ? GuildBoard(type).IndexOf(player.Guild) + 1 : 0;
            return (ReadTable(new GuildRankAwardArray(), "guildrankaward").VGuildRankAward ?? new List<GuildRankAward>()).Find(r => r.RankingType == type && rank >= r.TopRank && rank <= r.BottomRank);
        }

        // A board's award: the guildrankaward rows hold only the ranks that have one; the award itself is the stand-in's own
        // (experience board: 500 gold, popularity board: 50 bound diamonds). Told to a member whose guild is in those ranks.
        static List<NumberPrize> GuildAwardPrizes(Player player, ERankingType type)
        {
            if (GuildAwardRow(player, type) == null)
            {
                return new List<NumberPrize>();
            }
            return new List<NumberPrize> { type == ERankingType.GuildexpWeek ? new NumberPrize { Numbertype = NumberType.COUPON, Count = 500 } : new NumberPrize { Numbertype = NumberType.FREE_IB, Count = 50 } };
        }

        static void OnCSAllGuildRewardsMsg(Client client, CSAllGuildRewardsMsg msg)
        {
            SCAllGuildRewardsMsg answer = new SCAllGuildRewardsMsg();
            answer.Type = msg.Type;
            answer.NumberProze = GuildAwardPrizes(client.Player, (ERankingType)msg.Type);
            answer.ItemPrize = new List<ItemPrize>();
            client.Send(answer);
        }

        // Taking a board's award: once for each member of a guild in its ranks; else refused with the board's tip.
        static void OnCSTakeGuildRewardMsg(Client client, CSTakeGuildRewardMsg msg)
        {
            ERankingType type = (ERankingType)msg.Type;
            List<NumberPrize> prizes = GuildAwardPrizes(client.Player, type);
            SCTakeGuildRewardMsg answer = new SCTakeGuildRewardMsg();
            if (prizes.Count == 0 || client.Player.GuildAwardsTaken.Contains(msg.Type))
            {
                answer.FailedReason = (int)(type == ERankingType.GuildexpWeek ? MESSAGE_ID.GUILD_RANK_AWARD_EXP_CAN_NOT_GET_AWARD_TIP : MESSAGE_ID.GUILD_RANK_AWARD_POP_CAN_NOT_GET_AWARD_TIP);
                client.Send(answer);
                return;
            }
            client.Player.GuildAwardsTaken.Add(msg.Type);
            GivePrizes(client, prizes, new List<ItemPrize>());
            client.Send(answer);
        }

        // ---------------- close friends and lovers ----------------

        static readonly List<Relation> Relations = new List<Relation>();

        static Relation RelationOf(Player a, Player b)
        {
            return Relations.Find(r => r.Has(a) && r.Has(b));
        }

        static Relation LoverOf(Player player)
        {
            return Relations.Find(r => r.Lover && r.Has(player));
        }

        static string Said(Dictionary<Player, string> words, Player who)
        {
            string said;
            return words.TryGetValue(who, out said) ? said : string.Empty;
        }

        /// <summary>The relation as the viewer sees it: the other player, and what each of the two wrote.</summary>
        static ZenmeTec.CloseFriendInfo RelationInfo(Relation relation, Player viewer)
        {
            Player other = relation.Other(viewer);
            ZenmeTec.CloseFriendInfo info = new ZenmeTec.CloseFriendInfo();
            info.PlayerBaseInfo = BaseInfo(other);
            info.LoveVal = Intimacy(viewer, other);
            info.ModeId = other.Info.ModelId;
            info.SkinColor = other.Info.SkinColor;
            info.Stature = other.Info.Stature;
            info.RelationshipSelf = Said(relation.Names, viewer);
            info.RelationshipFriend = Said(relation.Names, other);
            info.MoodMessageSelf = Said(relation.Moods, viewer);
            info.MoodMessageFriend = Said(relation.Moods, other);
            info.PoseIdSelf = info.PoseIdFriend = relation.Pose;
            info.VoiceMessageSelf = Said(relation.Voices, viewer);
            info.VoiceMessageFriend = Said(relation.Voices, other);
            info.AvatarListFriend = new List<AvatarInfo>();
            info.VipAvatarListFriend = new List<AvatarInfo>();
            return info;
        }

        // ---------------- intimacy ----------------

        /// <summary>Intimacy a song danced together in a room and a present given add to a pair (the stand-in's own numbers).</summary>
        const int SongIntimacy = 50, PresentIntimacy = 10;
        /// <summary>Each pair's intimacy by the two char ids, the smaller first: the friends' intimacy, the close friends' and
        /// the lovers' love value.</summary>
        static readonly Dictionary<(long, long), int> Intimacies = new Dictionary<(long, long), int>();

        static (long, long) Pair(Player a, Player b)
        {
            return a.Info.CharId < b.Info.CharId ? (a.Info.CharId, b.Info.CharId) : (b.Info.CharId, a.Info.CharId);
        }

        static int Intimacy(Player a, Player b)
        {
            return Intimacies.GetValueOrDefault(Pair(a, b));
        }

        /// <summary>Raises the intimacy of two friends, close friends or lovers (no other pair keeps one); both are told it.</summary>
        static void RaiseIntimacy(Player a, Player b, int by)
        {
            if (a == b || !AreFriends(a, b) && RelationOf(a, b) == null)
            {
                return;
            }
            int now = Intimacies[Pair(a, b)] = Intimacy(a, b) + by;
            SendToPlayer(a, new SCCurrentIntimacyMsg { CharId = b.Info.CharId, Intimacy = now });
            SendToPlayer(b, new SCCurrentIntimacyMsg { CharId = a.Info.CharId, Intimacy = now });
        }

        /// <summary>A dancer's result (Dance.cs): the client is told the popularity the song brought, and the dancer's intimacy
        /// with each other dancer of the room's song rises, once a pair (from the one with the smaller id).</summary>
        static void SongEnded(Client client, List<DanceMarkInfo> marks)
        {
            Player player = client.Player;
            client.Send(new SCUpdateCharPropertyMsg { Popularity = player.Info.PopularityTotal });
            foreach (DanceMarkInfo mark in marks)
            {
                Player other = FindPlayer(mark.Name);
                if (player.Room != null && other != null && other.Room == player.Room && other.Info.CharId > player.Info.CharId)
                {
                    RaiseIntimacy(player, other, SongIntimacy);
                }
            }
        }

        static void SendToPlayer(Player player, Thrift.Protocol.TBase msg)
        {
            Client client = Online(player.Info.CharId);
            if (client != null)
            {
                client.Send(msg);
            }
        }

        // The lover of a player (none: no lover info).
        static void OnCSLoverInfoMsg(Client client, CSLoverInfoMsg msg)
        {
            Player player = FindPlayer(msg.CharId);
            SCLoverInfoMsg answer = new SCLoverInfoMsg();
            answer.CharId = msg.CharId;
            Relation lover = player == null ? null : LoverOf(player);
            if (lover != null)
            {
                answer.LoverInfo = RelationInfo(lover, player);
            }
            client.Send(answer);
        }

        static void OnCSSpecialDaysMsg(Client client, CSSpecialDaysMsg msg)
        {
            SCSpecialDaysMsg answer = new SCSpecialDaysMsg();
            answer.CharId = msg.CharId;
            answer.Days = new List<SpecialDay>();
            client.Send(answer);
        }

        // The wedding-age rings the player took.
        static void OnCSYearsOfMarriedMsg(Client client, CSYearsOfMarriedMsg msg)
        {
            Relation lovers = LoverOf(client.Player);
            client.Send(new SCYearsOfMarriedMsg { IdHadTaken = lovers == null ? 0 : lovers.Rings.GetValueOrDefault(client.Player) });
        }

        // A married player takes the ring of a wedding age (the spouseexp row of that level) once the couple's love value
        // reached it; the answer has the client ask for the rings taken again.
        static void OnCSTakeRingMsg(Client client, CSTakeRingMsg msg)
        {
            Relation lovers = LoverOf(client.Player);
            SpouseExp age = ReadTable(new SpouseExpArray(), "spouseexp").VSpouseExp.Find(r => r.Level == msg.RingId);
            if (lovers != null && lovers.Married && age != null && msg.RingId > 0 && Intimacy(lovers.A, lovers.B) >= age.Exp)
            {
                lovers.Rings[client.Player] = lovers.Rings.GetValueOrDefault(client.Player) | 1 << (msg.RingId - 1);
            }
            client.Send(new SCTakeRingMsg());
        }

        // A married player's break up: the two are married no more (both told); the break up itself follows.
        static void OnCSDivorceMsg(Client client, CSDivorceMsg msg)
        {
            Relation lovers = LoverOf(client.Player);
            if (lovers != null && lovers.Married)
            {
                lovers.Married = false;
                SendToPlayer(lovers.A, new SCUpdateCharPropertyMsg { FriendType = 0 });
                SendToPlayer(lovers.B, new SCUpdateCharPropertyMsg { FriendType = 0 });
            }
        }

        static void OnCSCloseFriendsListMsg(Client client, CSCloseFriendsListMsg msg)
        {
            Player player = FindPlayer(msg.CharId);
            SCCloseFriendsListMsg answer = new SCCloseFriendsListMsg();
            answer.CharId = msg.CharId;
            answer.CloseFriendList = new List<ZenmeTec.CloseFriendInfo>();
            foreach (Relation relation in Relations)
            {
                if (player != null && !relation.Lover && relation.Has(player))
                {
                    answer.CloseFriendList.Add(RelationInfo(relation, player));
                }
            }
            client.Send(answer);
        }

        // The other player is asked; one of the two with a lover already is told so.
        static void OnCSBeMyLoverMsg(Client client, CSBeMyLoverMsg msg)
        {
            Player player = client.Player;
            Player other = FindPlayer(msg.CharId);
            if (other == null || other == player)
            {
                return;
            }
            sbyte refused = LoverOf(player) != null ? (sbyte)SCBeLoversResultMsg_Result.SELF_HAS_LOVER
                : LoverOf(other) != null ? (sbyte)SCBeLoversResultMsg_Result.OTHER_HAS_LOVER : (sbyte)0;
            if (refused != 0)
            {
                SCBeLoversResultMsg answer = new SCBeLoversResultMsg();
                answer.Result = refused;
                answer.Name = other.Info.Name;
                client.Send(answer);
                return;
            }
            other.AskedLover.Add(player.Info.CharId);
            SCBeMyLoverRequestMsg request = new SCBeMyLoverRequestMsg();
            request.CharId = player.Info.CharId;
            request.Name = player.Info.Name;
            SendToPlayer(other, request);
        }

        // The asked one answers: a refusal goes back to the asker; a yes makes both lovers (close friends become lovers).
        static void OnCSAcceptLoverMsg(Client client, CSAcceptLoverMsg msg)
        {
            Player player = client.Player;
            Player asker = FindPlayer(msg.CharId);
            if (asker == null || !player.AskedLover.Remove(asker.Info.CharId))
            {
                return;
            }
            if (!msg.Agreed)
            {
                SCBeLoversResultMsg refusal = new SCBeLoversResultMsg();
                refusal.Result = (sbyte)SCBeLoversResultMsg_Result.REFUSE;
                refusal.Name = player.Info.Name;
                SendToPlayer(asker, refusal);
                return;
            }
            if (LoverOf(player) != null || LoverOf(asker) != null)
            {
                return;
            }
            Relation relation = RelationOf(player, asker);
            if (relation == null)
            {
                relation = new Relation { A = asker, B = player };
                Relations.Add(relation);
            }
            relation.Lover = true;
            foreach (Player one in new Player[] { asker, player })
            {
                SCBeLoversResultMsg result = new SCBeLoversResultMsg();
                result.Name = relation.Other(one).Info.Name;
                result.Info = RelationInfo(relation, one);
                SendToPlayer(one, result);
            }
        }

        static void OnCSAddCloseFriendMsg(Client client, CSAddCloseFriendMsg msg)
        {
            Player player = client.Player;
            Player other = FindPlayer(msg.CharId);
            if (other == null || other == player || RelationOf(player, other) != null)
            {
                return;
            }
            other.AskedCloseFriend.Add(player.Info.CharId);
            SCAddCloseFriendRequestMsg request = new SCAddCloseFriendRequestMsg();
            request.CharId = player.Info.CharId;
            request.Name = player.Info.Name;
            SendToPlayer(other, request);
        }

        static void OnCSAcceptCloseFriendMsg(Client client, CSAcceptCloseFriendMsg msg)
        {
            Player player = client.Player;
            Player asker = FindPlayer(msg.CharId);
            if (asker == null || !player.AskedCloseFriend.Remove(asker.Info.CharId))
            {
                return;
            }
            if (!msg.Agreed || RelationOf(player, asker) != null)
            {
                SCAddCloseFriendResultMsg refusal = new SCAddCloseFriendResultMsg();
                refusal.Name = player.Info.Name;
                SendToPlayer(asker, refusal);
                return;
            }
            Relation relation = new Relation { A = asker, B = player };
            Relations.Add(relation);
            foreach (Player one in new Player[] { asker, player })
            {
                SCAddCloseFriendResultMsg result = new SCAddCloseFriendResultMsg();
                result.Result = 1;
                result.Name = relation.Other(one).Info.Name;
                result.Info = RelationInfo(relation, one);
                SendToPlayer(one, result);
            }
        }

        // The gift of a close friend or lover (both screens' gift button): a heart gift box into the bag.
        static void OnCSGetCloseFriendGiftMsg(Client client, CSGetCloseFriendGiftMsg msg)
        {
            Player other = FindPlayer(msg.CharId);
            if (other != null && RelationOf(client.Player, other) != null)
            {
                GiveToPlayer(client.Player, HeartBoxId, 1);
            }
        }

        // Ends a close friendship or a love; the other is told. The friendship stays: each friend list, which the clients
        // took the other off when the two became close, gets the other back.
        static void OnCSDeleteCloseFriendMsg(Client client, CSDeleteCloseFriendMsg msg)
        {
            Player other = FindPlayer(msg.CharId);
            Relation relation = other == null ? null : RelationOf(client.Player, other);
            if (relation == null)
            {
                return;
            }
            Relations.Remove(relation);
            SCDeleteCloseFriendResultMsg answer = new SCDeleteCloseFriendResultMsg();
            answer.CharId = msg.CharId;
            client.Send(answer);
            SCDeleteCloseFriendNotifyMsg told = new SCDeleteCloseFriendNotifyMsg();
            told.CharId = client.Player.Info.CharId;
            SendToPlayer(other, told);
            if (AreFriends(client.Player, other))
            {
                client.Send(new SCBecomeFriendMsg { Info = FriendCard(other) });
                SendToPlayer(other, new SCBecomeFriendMsg { Info = FriendCard(client.Player) });
            }
        }

        // What the player calls the other; both are told (ToCharId: the one each sees it with).
        static void OnCSSaveRelationshipMsg(Client client, CSSaveRelationshipMsg msg)
        {
            Player other = FindPlayer(msg.ToCharId);
            Relation relation = other == null ? null : RelationOf(client.Player, other);
            if (relation == null)
            {
                return;
            }
            relation.Names[client.Player] = msg.Relationship ?? string.Empty;
            SCSaveRelationshipResultMsg mine = new SCSaveRelationshipResultMsg();
            mine.IsSelf = true;
            mine.Result = relation.Names[client.Player];
            mine.ToCharId = other.Info.CharId;
            client.Send(mine);
            SCSaveRelationshipResultMsg theirs = new SCSaveRelationshipResultMsg();
            theirs.IsSelf = false;
            theirs.Result = mine.Result;
            theirs.ToCharId = client.Player.Info.CharId;
            SendToPlayer(other, theirs);
        }

        static void OnCSSaveMoodWordsMsg(Client client, CSSaveMoodWordsMsg msg)
        {
            Player other = FindPlayer(msg.ToCharId);
            Relation relation = other == null ? null : RelationOf(client.Player, other);
            if (relation == null || (msg.TextWords == null && msg.SoundId == null))
            {
                return;
            }
            SCSaveMoodMessageResultMsg mine = new SCSaveMoodMessageResultMsg();
            SCSaveMoodMessageResultMsg theirs = new SCSaveMoodMessageResultMsg();
            if (msg.TextWords != null)
            {
                relation.Moods[client.Player] = mine.TextWords = theirs.TextWords = msg.TextWords;
            }
            if (msg.SoundId != null)
            {
                relation.Voices[client.Player] = mine.SoundId = theirs.SoundId = msg.SoundId;
            }
            mine.IsSelf = true;
            mine.ToCharId = other.Info.CharId;
            client.Send(mine);
            theirs.IsSelf = false;
            theirs.ToCharId = client.Player.Info.CharId;
            SendToPlayer(other, theirs);
        }

        // The pair's pose (a close friend's or lover's); both are told (ToCharId: the one each sees it with).
        static void OnCSSavePoseMsg(Client client, CSSavePoseMsg msg)
        {
            Player other = FindPlayer(msg.ToCharId);
            Relation relation = other == null ? null : RelationOf(client.Player, other);
            if (relation == null)
            {
                return;
            }
            relation.Pose = msg.PoseId;
            client.Send(new SCSavePoseResultMsg { IsSelf = true, PoseId = msg.PoseId, ToCharId = other.Info.CharId });
            SendToPlayer(other, new SCSavePoseResultMsg { IsSelf = false, PoseId = msg.PoseId, ToCharId = client.Player.Info.CharId });
        }

        // ---------------- business card, photos ----------------

        // The card keeps what the player saved (set fields only); the client takes it over into its own card.
        static void OnCSSaveBusinessCardInfoMsg(Client client, CSSaveBusinessCardInfoMsg msg)
        {
            BusinessCardInfo saved = msg.Info;
            BusinessCardInfo card = client.Player.Card;
            if (saved.__isset.birthday) card.Birthday = saved.Birthday;
            if (saved.__isset.constellationId) card.ConstellationId = saved.ConstellationId;
            if (saved.__isset.moodMessage) card.MoodMessage = saved.MoodMessage;
            if (saved.__isset.moodMessageByVoice) card.MoodMessageByVoice = saved.MoodMessageByVoice;
            if (saved.__isset.height) card.Height = saved.Height;
            if (saved.__isset.weight) card.Weight = saved.Weight;
            if (saved.__isset.open) card.Open = saved.Open;
            if (saved.__isset.tagId) client.Player.Info.TagId = saved.TagId;
            if (saved.__isset.headIconId) client.Player.Info.HeadIconId = saved.HeadIconId;
            client.Send(new SCSaveBusinessCardInfoOKMsg());
        }

        // ---------------- presents and gift boxes ----------------

        // The present, paid by the sender, goes into the receiver's bag and present list; the sender is told it went, the receiver that it came.
        static void OnCSDonateMsg(Client client, CSDonateMsg msg)
        {
            Player receiver = FindPlayer(msg.ReciveCharId);
            // A membership given from the VIP buy screen: the giver pays as for buying, the receiver becomes a member.
            if (receiver != null && msg.Item == null && PayVip(client, msg.DiamondIndex))
            {
                BecomeMember(receiver, msg.Diamond, msg.DiamondIndex);
                client.Send(new SCDonateOkMsg());
            }
            if (receiver == null || msg.Item == null || !Pay(client, new List<BuyItemInfo> { msg.Item }))
            {
                return;
            }
            Player sender = client.Player;
            Wish gift = new Wish();
            gift.WishId = ++lastGiftId;
            gift.CreateTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            gift.OverTime = gift.CreateTime;
            gift.isOver = true;
            gift.OverCharId = sender.Info.CharId;
            gift.OverCharName = sender.Info.Name;
            gift.OverSex = sender.Info.Sex;
            gift.OverHeadIconId = sender.Info.HeadIconId ?? string.Empty;
            SimpleMallItem item = new SimpleMallItem();
            item.ItemId = msg.Item.ItemId;
            item.Count = msg.Item.Count;
            item.ValidTimeType = msg.Item.ValidTimeType;
            gift.Items = new List<SimpleMallItem> { item };
            receiver.Gifts.Insert(0, gift);
            GiveToPlayer(receiver, item.ItemId, Math.Max(1, item.Count));
            client.Send(new SCDonateOkMsg());
            RaiseIntimacy(sender, receiver, PresentIntimacy);
            // A present to the couple in the wishes of their wedding counts as a wish; the room is told the count.
            Room wedding = sender.Room;
            if (wedding != null && wedding.Step == WeddingStep.WEDDING_BLESS && receiver.Room == wedding && (uint)wedding.SeatOf(receiver) < 2)
            {
                SendToRoom(wedding, new SCWeddingBlessCountMsg { BlessCount = ++wedding.Blesses }, null);
            }
            Client receiverClient = Online(receiver.Info.CharId);
            if (receiverClient != null)
            {
                SCDonteGiftMsg told = new SCDonteGiftMsg();
                told.SendCharId = sender.Info.CharId;
                told.RecvCharId = receiver.Info.CharId;
                told.ItemId = item.ItemId;
                told.Content = msg.Content ?? string.Empty;
                told.FuncRespParamList = new List<FuncParam>();
                receiverClient.Send(told);
            }
        }


        // The presents a player got, from StartIndex on.
        static void OnCSMyGiftsMsg(Client client, CSMyGiftsMsg msg)
        {
            Player player = FindPlayer(msg.CharId);
            SCMyGiftsMsg answer = new SCMyGiftsMsg();
            answer.CharId = msg.CharId;
            answer.Datas = new List<Wish>();
            for (int i = msg.StartIndex; player != null && i < player.Gifts.Count && i < msg.StartIndex + msg.Size; i++)
            {
                answer.Datas.Add(player.Gifts[i]);
            }
            client.Send(answer);
        }

        // What a gift box holds: the use function (func group) of its baseitem row. An item that is no gift box holds nothing.
        static SCTreaBoxResultMsg BoxContents(int templateId)
        {
            BaseItem box = ItemRow(templateId);
            FuncPrizes(box == null || box.EFirstType != ItemFirstType.ItemFirstType_GiftBox ? 0 : box.NUseFuncId, out List<NumberPrize> money, out List<ItemPrize> items);
            return new SCTreaBoxResultMsg { MoneyPrizes = money, ItemPrizes = items };
        }

        static void OnCSLookTreaBoxMsg(Client client, CSLookTreaBoxMsg msg)
        {
            client.Send(BoxContents(msg.ItemId));
        }

        // An opened gift box gives what its look showed.
        static void OpenBox(Client client, int templateId)
        {
            SCTreaBoxResultMsg contents = BoxContents(templateId);
            GivePrizes(client, contents.MoneyPrizes, contents.ItemPrizes);
        }

        /// <summary>Puts the item in the player's bag as the mall does, telling the player's client if online.</summary>
        static void GiveToPlayer(Player player, int templateId, int count)
        {
            BaseItemInfo got = GiveItem(player, templateId, count, -1);
            SendToPlayer(player, new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { got } });
        }
    }
}
