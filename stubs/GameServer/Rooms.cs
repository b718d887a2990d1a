// Stands in for the game server's rooms and rankings: the room list, creating, joining (with the
// password of a locked room), seats and observers, ready states, the start of a room's song, settings,
// invites, kicks, leaving, random join (a pass-mode room's too) and the quick-match list (the quick starts held until a
// partner comes), the teams of the team modes, the ranking lists ordered from this run's players, each song's from its
// results, the song list's Hot and Activity songs from this run's dances, and the card's dances and wins a mode (the
// competition screen) from this run's results. Every change of a room is passed on to the other players in it.
using System;
using System.Collections.Generic;
using System.Linq;
using ZenmeTec;

namespace GameServer
{
    /// <summary>A dance room: its settings, the four seats and the observers.</summary>
    public class Room
    {
        public int Id;
        public string Title = string.Empty;
        public string Password = string.Empty;
        public RoomChannel Channel = RoomChannel.FREE;
        public CreateRoomType Type = CreateRoomType.NORMAL;
        public int Mode;
        public int SongId;
        public int SongLvl;
        public int StageId;
        public bool Watch = true;
        public long LeaderId;
        public RoomState State = RoomState.WAIT;
        public readonly Player[] Seats = new Player[4];
        public readonly List<Player> Observers = new List<Player>();
        public readonly Dictionary<long, byte> Ready = new Dictionary<long, byte>();
        /// <summary>The teams (0 or 1) the leader has changed; a seat's own is its seat's (TeamOf).</summary>
        public readonly Dictionary<long, byte> Teams = new Dictionary<long, byte>();
        // A wedding room's step, its wishes and the guest asked to be its witness.
        public WeddingStep Step;
        public int Blesses;
        public long WitnessAsked;

        /// <summary>Everyone in the room, seated or watching.</summary>
        public IEnumerable<Player> Members
        {
            get
            {
                foreach (Player p in Seats)
                {
                    if (p != null)
                    {
                        yield return p;
                    }
                }
                foreach (Player p in Observers)
                {
                    yield return p;
                }
            }
        }

        public int SeatOf(Player player)
        {
            return Array.IndexOf(Seats, player);
        }

        public int FreeSeat()
        {
            return Array.IndexOf(Seats, null);
        }

        public byte TeamOf(Player p)
        {
            byte team;
            return Teams.TryGetValue(p.Info.CharId, out team) ? team : (byte)(SeatOf(p) % 2);
        }
    }

    public partial class Player
    {
        /// <summary>The room the player is in, or null.</summary>
        public Room Room;
        /// <summary>The player's quick start held until a partner comes.</summary>
        public CSQuickStartMsg QuickStart;
    }

    public partial class Server
    {
        /// <summary>The rooms open now, by id.</summary>
        public static readonly List<Room> Rooms = new List<Room>();
        static int s_NextRoomId = 1;
        /// <summary>The players whose quick start waits for a partner (the dance part's OnCSQuickStartMsg).</summary>
        static readonly List<Client> QuickWaiting = new List<Client>();
        /// <summary>The per-song boards: each player's best mark by song, mode and level, from this run's results.</summary>
        static readonly Dictionary<(short, byte, byte), Dictionary<Player, int>> SongMarks = new Dictionary<(short, byte, byte), Dictionary<Player, int>>();
        /// <summary>The songs' dances this run, by song (the song list's Hot filter).</summary>
        static readonly Dictionary<short, int> SongPlays = new Dictionary<short, int>();

        // The server's tip (SCSystemInfoMsg.TipId; the client shows messagetxt row 1000 + id) for a
        // wrong room password, an unknown or full room and no room to join at random.
        const short TipRoomPassword = 391;
        const short TipRoomNotFound = 392;
        const short TipRoomFull = 393;
        const short TipNoRoom = 394;
        // The room lists' page size (RoomListMgrNew.CACHE_ROOM_COUNT).
        const int RoomPage = 24;
        // The rooms' scene (SCJoinDanceRoomMsg.SceneId: the stagecfg row of style InviteRoom the room view stands on).
        const int RoomScene = 3;

        static void Tip(Client client, short tipId)
        {
            SCSystemInfoMsg msg = new SCSystemInfoMsg();
            msg.TipId = tipId;
            msg.Argv = new List<string>();
            client.Send(msg);
        }

        static void SendToRoom(Room room, Thrift.Protocol.TBase msg, Player except)
        {
            foreach (Player p in new List<Player>(room.Members))
            {
                Client c = Online(p.Info.CharId);
                if (p != except && c != null)
                {
                    c.Send(msg);
                }
            }
        }

        static PlayerBaseInfo BaseInfo(Player p)
        {
            PlayerBaseInfo info = new PlayerBaseInfo();
            info.CharId = p.Info.CharId;
            info.Name = p.Info.Name;
            info.Sex = p.Info.Sex;
            info.HeadIcon = p.Info.HeadIconId ?? string.Empty;
            info.VipLevel = p.Info.VipLevel;
            info.PopLevel = p.Info.PopularityLevel;
            info.TagId = p.Info.TagId;
            info.GuildId = p.Info.GuildId;
            info.GuildName = p.Info.GuildName ?? string.Empty;
            return info;
        }

        static RoomMemberInfo MemberInfo(Room room, Player p)
        {
            RoomMemberInfo info = new RoomMemberInfo();
            info.CharId = p.Info.CharId;
            info.Name = p.Info.Name;
            info.Sex = p.Info.Sex;
            info.HeadIconId = p.Info.HeadIconId ?? string.Empty;
            info.ModelId = p.Info.ModelId;
            info.SkinColor = p.Info.SkinColor;
            info.Stature = p.Info.Stature;
            info.SeatId = room.SeatOf(p);
            byte ready;
            info.PrepareStatus = room.Ready.TryGetValue(p.Info.CharId, out ready) ? ready : (byte)0;
            info.PlayerBaseInfo = BaseInfo(p);
            info.AvatarInfos = new List<AvatarInfo>();
            foreach (AvatarItemInfo item in p.Body)
            {
                AvatarInfo avatar = new AvatarInfo();
                avatar.TemplateId = item.TemplateId;
                info.AvatarInfos.Add(avatar);
            }
            info.VipAvatarList = new List<AvatarInfo>();
            info.VipRight = p.Info.VipRight ?? new VipRight();
            return info;
        }

        static DanceRoomInfo ListInfo(Room room)
        {
            DanceRoomInfo info = new DanceRoomInfo();
            info.RoomId = room.Id;
            info.Title = room.Title;
            info.LockState = (byte)(room.Password.Length > 0 ? 1 : 0);
            info.Mode = room.Mode;
            info.Lvl = room.SongLvl;
            info.RoomType = room.Type;
            info.State = room.State;
            // Two bits a dancer from the highest down (RoomInfo.GetFlag): there, and a girl.
            int dancers = 0;
            int sexes = 0;
            foreach (Player p in room.Seats)
            {
                if (p != null)
                {
                    sexes |= (p.Info.Sex != 0 ? 3 : 2) << (6 - dancers * 2);
                    ++dancers;
                }
            }
            info.CurDanceSize = dancers;
            info.MemberSexInfo = sexes;
            info.CurWatchSize = room.Observers.Count;
            info.MaxWatchSize = room.Watch ? 100 : 0;
            Player leader = FindPlayer(room.LeaderId);
            info.LeaderBaseInfo = leader != null ? BaseInfo(leader) : new PlayerBaseInfo();
            return info;
        }

        // Sends the joining player the whole room, and the others the new member.
        static void EnterRoom(Client client, Room room, bool observer)
        {
            Player p = client.Player;
            int seat = room.FreeSeat();
            if (observer || seat < 0)
            {
                room.Observers.Add(p);
            }
            else
            {
                room.Seats[seat] = p;
            }
            p.Room = room;
            room.Ready[p.Info.CharId] = 0;

            SCJoinDanceRoomMsg join = new SCJoinDanceRoomMsg();
            join.RoomId = room.Id;
            join.Channel = room.Channel;
            join.RoomType = room.Type;
            join.LeaderCharId = room.LeaderId;
            join.LockState = (byte)(room.Password.Length > 0 ? 1 : 0);
            join.MaxMemberSize = room.Seats.Length;
            join.Mode = room.Mode;
            join.SongId = room.SongId;
            join.SongLvl = room.SongLvl;
            join.StageId = room.StageId;
            join.SceneId = RoomScene;
            join.Watch = room.Watch;
            join.QuickStart = room.Type == CreateRoomType.CHAPTER && PassModeQuick;
            Player leader = FindPlayer(room.LeaderId);
            if (room.Type == CreateRoomType.CHAPTER && leader != null && leader != p)
            {
                // Who joins a pass-mode room dances its leader's stage.
                join.ChapterInfo = ChapterInfo(leader, ChapterOperType.GETCHAPTER);
            }
            join.Members = new List<RoomMemberInfo>();
            foreach (Player m in room.Members)
            {
                join.Members.Add(MemberInfo(room, m));
            }
            client.Send(join);

            SCAddRoomMemberMsg add = new SCAddRoomMemberMsg();
            add.MemberInfo = MemberInfo(room, p);
            SendToRoom(room, add, p);
            SyncTeams(room);
            if (observer && room.State == RoomState.DANCE)
            {
                WatchDance(client, room);
            }
        }

        /// <summary>The dance part puts a watcher who comes during the room's song on its stage (declared here, written there).</summary>
        static partial void WatchDance(Client client, Room room);

        // Takes the player out of his room; the others hear of it, a new leader is named, an empty room closes.
        static void LeaveRoom(Player p)
        {
            Room room = p.Room;
            if (room == null)
            {
                return;
            }
            int seat = room.SeatOf(p);
            if (seat >= 0)
            {
                room.Seats[seat] = null;
            }
            room.Observers.Remove(p);
            room.Ready.Remove(p.Info.CharId);
            p.Room = null;

            SCExitRoomMsg exit = new SCExitRoomMsg();
            exit.CharId = p.Info.CharId;
            SendToRoom(room, exit, null);

            List<Player> left = new List<Player>(room.Members);
            if (left.Count == 0)
            {
                Rooms.Remove(room);
                return;
            }
            if (room.LeaderId == p.Info.CharId)
            {
                Player leader = Array.Find(room.Seats, s => s != null) ?? left[0];
                room.LeaderId = leader.Info.CharId;
                SCReplaceLeaderMsg msg = new SCReplaceLeaderMsg();
                msg.NewLeaderCharId = room.LeaderId;
                SendToRoom(room, msg, null);
            }
        }

        static void OnCSQueryFriendDanceRoomMsg(Client client, CSQueryFriendDanceRoomMsg msg)
        {
            SCFriendDanceRoomInfosMsg answer = new SCFriendDanceRoomInfosMsg();
            answer.PageIndex = msg.PageIndex;
            answer.RoomInfos = new List<DanceRoomInfo>();
            for (int i = msg.PageIndex * RoomPage; i < Rooms.Count && i < (msg.PageIndex + 1) * RoomPage; ++i)
            {
                answer.RoomInfos.Add(ListInfo(Rooms[i]));
            }
            client.Send(answer);
        }

        static void OnCSCreateDanceRoomMsg(Client client, CSCreateDanceRoomMsg msg)
        {
            Player p = client.Player;
            LeaveRoom(p);
            Room room = new Room();
            room.Id = s_NextRoomId++;
            room.Title = string.IsNullOrEmpty(msg.Title) ? p.Info.Name : msg.Title;
            room.Password = msg.Password ?? string.Empty;
            room.Channel = msg.Channel;
            room.Type = msg.RoomType;
            room.Mode = msg.Mode;
            room.SongId = msg.MusicId;
            room.SongLvl = msg.Lvl;
            room.Watch = !msg.__isset.watch || msg.Watch;
            room.LeaderId = p.Info.CharId;
            Rooms.Add(room);
            EnterRoom(client, room, false);
            ChapterQuickStart(client, room);
            // A wedding room is opened by using a Wedding Card (the wardrobe's Use), which it takes.
            BaseItemInfo card = room.Type == CreateRoomType.WEDDING ? p.Bag.Find(b => b.TemplateId == WeddingCardId) : null;
            if (card != null)
            {
                TakeItem(client, card, 1);
            }
        }

        const int WeddingCardId = 61102;

        // The groom (the wedding room's leader, his lover in seat 1) moves the wedding on; everyone in the room
        // is told the step, and at its end the two are married (FriendType 3).
        static void OnCSNextWeddingStepMsg(Client client, CSNextWeddingStepMsg msg)
        {
            Player p = client.Player;
            Room room = p.Room;
            Relation lovers = LoverOf(p);
            if (room == null || room.Type != CreateRoomType.WEDDING || room.LeaderId != p.Info.CharId
                || lovers == null || room.Seats[1] != lovers.Other(p))
            {
                return;
            }
            room.Step = msg.NextWeddingStep;
            SendToRoom(room, new SCWeddingStepMsg { NextWeddingStep = msg.NextWeddingStep }, null);
            if (msg.NextWeddingStep == WeddingStep.WEDDING_END)
            {
                lovers.Married = true;
                SendToPlayer(lovers.A, new SCUpdateCharPropertyMsg { FriendType = 3 });
                SendToPlayer(lovers.B, new SCUpdateCharPropertyMsg { FriendType = 3 });
            }
        }

        // A player who has loaded the wedding room is told a started wedding's step and its wishes so far.
        static void OnCSFinishLoadWeddingResourceMsg(Client client, CSFinishLoadWeddingResourceMsg msg)
        {
            Room room = client.Player.Room;
            if (room != null && room.Type == CreateRoomType.WEDDING && room.Step != WeddingStep.WEDDING_INIT)
            {
                client.Send(new SCWeddingStepMsg { NextWeddingStep = room.Step });
                client.Send(new SCWeddingBlessCountMsg { BlessCount = room.Blesses });
            }
        }

        // The groom asks a guest of his wedding (not in the first three seats) to be its witness.
        static void OnCSInviteWeddingWitnessMsg(Client client, CSInviteWeddingWitnessMsg msg)
        {
            Room room = client.Player.Room;
            Player witness = FindPlayer(msg.WitnessId);
            if (room == null || room.Type != CreateRoomType.WEDDING || room.LeaderId != client.Player.Info.CharId
                || witness == null || witness.Room != room || (uint)room.SeatOf(witness) < 3)
            {
                return;
            }
            room.WitnessAsked = witness.Info.CharId;
            SendToPlayer(witness, new SCAskWeddingWitnessMsg { LeaderCharId = room.LeaderId });
        }

        // The asked guest who accepts takes the witness's seat (2); who sat there takes the guest's place.
        static void OnCSAssignWeddingWitnessMsg(Client client, CSAssignWeddingWitnessMsg msg)
        {
            Player p = client.Player;
            Room room = p.Room;
            if (room == null || room.WitnessAsked != p.Info.CharId)
            {
                return;
            }
            room.WitnessAsked = 0;
            Player old = room.Seats[2];
            int seat = room.SeatOf(p);
            if (!msg.Accept || seat == 2)
            {
                return;
            }
            if (seat >= 0)
            {
                MoveSeat(room, p, seat, -1);
            }
            if (old != null)
            {
                MoveSeat(room, old, 2, -1);
            }
            MoveSeat(room, p, -1, 2);
            if (old != null && seat >= 0)
            {
                MoveSeat(room, old, -1, seat);
            }
        }

        // Stands the player up from a seat to the observers (to = -1) or sits an observer down (from = -1); the room is told.
        static void MoveSeat(Room room, Player p, int from, int to)
        {
            if (to < 0)
            {
                room.Seats[from] = null;
                room.Observers.Add(p);
                SendToRoom(room, new SCStandUpMsg { CharId = p.Info.CharId, SeatId = from }, null);
                return;
            }
            room.Observers.Remove(p);
            room.Seats[to] = p;
            SendToRoom(room, new SCSitDownMsg { CharId = p.Info.CharId, SeatId = to }, null);
        }

        // The groom thanks the guests: he pays the guests' diamonds (shared among the guests) and the witness's; each of
        // them gets the diamonds and a thank-you mail (the groom's name, the diamonds).
        static void OnCSWeddingThankMsg(Client client, CSWeddingThankMsg msg)
        {
            Player p = client.Player;
            Room room = p.Room;
            if (room == null || room.Type != CreateRoomType.WEDDING || room.LeaderId != p.Info.CharId)
            {
                return;
            }
            List<Player> guests = room.Members.Where(m => (uint)room.SeatOf(m) >= 3).ToList();
            int each = guests.Count > 0 ? Math.Max(0, (int)msg.GuestDiamond) / guests.Count : 0;
            Player witness = room.Seats[2];
            int toWitness = witness != null ? Math.Max(0, (int)msg.WitnessDiamond) : 0;
            int cost = each * guests.Count + toWitness;
            if (cost > p.Info.RechargeIb)
            {
                Tip(client, (short)(MESSAGE_ID.NO_MONEY - 1000));
                return;
            }
            p.Info.RechargeIb -= cost;
            SendMoney(client);
            foreach (Player guest in guests)
            {
                ThankGuest(p, guest, each);
            }
            if (witness != null)
            {
                ThankGuest(p, witness, toWitness);
            }
        }

        static void ThankGuest(Player groom, Player guest, int diamonds)
        {
            guest.Info.RechargeIb += diamonds;
            Client guestClient = Online(guest.Info.CharId);
            if (guestClient != null)
            {
                SendMoney(guestClient);
            }
            PostMail(guest, MailType.WEDDING_THANK, groom.Info.Name, groom.Info.Name, diamonds.ToString(), null);
        }

        static void OnCSJoinDanceRoomMsg(Client client, CSJoinDanceRoomMsg msg)
        {
            Room room = Rooms.Find(r => r.Id == msg.RoomId);
            if (room == null)
            {
                Tip(client, TipRoomNotFound);
                return;
            }
            if (room.Password.Length > 0)
            {
                if (string.IsNullOrEmpty(msg.Password))
                {
                    SCInputRoomPasswordMsg ask = new SCInputRoomPasswordMsg();
                    ask.RoomId = room.Id;
                    client.Send(ask);
                    return;
                }
                if (msg.Password != room.Password)
                {
                    Tip(client, TipRoomPassword);
                    return;
                }
            }
            if (room.FreeSeat() < 0 || room.State != RoomState.WAIT)
            {
                if (room.Watch)
                {
                    client.Send(new SCAskCanWatchMsg());
                }
                else
                {
                    Tip(client, TipRoomFull);
                }
                return;
            }
            LeaveRoom(client.Player);
            EnterRoom(client, room, false);
        }

        // The answer to SCAskCanWatchMsg: the player comes in as an observer.
        static void OnCSReponseWatchMsg(Client client, CSReponseWatchMsg msg)
        {
            Room room = Rooms.Find(r => r.Id == msg.RoomId);
            if (room == null || !room.Watch)
            {
                Tip(client, TipRoomNotFound);
                return;
            }
            LeaveRoom(client.Player);
            EnterRoom(client, room, true);
        }

        static void OnCSRandJoinDanceRoomMsg(Client client, CSRandJoinDanceRoomMsg msg)
        {
            Room room = Rooms.Find(r => r.Password.Length == 0 && r.State == RoomState.WAIT && r.FreeSeat() >= 0
                && r != client.Player.Room && r.Type == CreateRoomType.NORMAL);
            if (room == null)
            {
                Tip(client, TipNoRoom);
                return;
            }
            LeaveRoom(client.Player);
            EnterRoom(client, room, false);
        }

        // Pass mode's Match room: a waiting pass-mode room with a free seat, or the no-room tip.
        static void OnCSRandJoinChapterRoomMsg(Client client, CSRandJoinChapterRoomMsg msg)
        {
            Room room = Rooms.Find(r => r.Type == CreateRoomType.CHAPTER && r.Password.Length == 0 && r.State == RoomState.WAIT
                && r.FreeSeat() >= 0 && r != client.Player.Room);
            if (room == null)
            {
                Tip(client, TipNoRoom);
                return;
            }
            LeaveRoom(client.Player);
            EnterRoom(client, room, false);
        }

        static void OnCSExitRoomMsg(Client client, CSExitRoomMsg msg)
        {
            LeaveRoom(client.Player);
        }

        static void OnLeaveRooms(Client client)
        {
            QuickWaiting.Remove(client);
            if (client.Player != null)
            {
                LeaveRoom(client.Player);
            }
        }

        static void OnCSSetRoomMusicMsg(Client client, CSSetRoomMusicMsg msg)
        {
            Room room = client.Player.Room;
            if (room == null || room.LeaderId != client.Player.Info.CharId)
            {
                return;
            }
            room.Mode = msg.Mode;
            room.SongId = msg.SongId;
            room.SongLvl = msg.SongLvl;
            if (msg.__isset.stageId)
            {
                room.StageId = msg.StageId;
            }
            room.Password = msg.Pswd ?? string.Empty;

            SCUpdateRoomMusicMsg answer = new SCUpdateRoomMusicMsg();
            answer.Mode = room.Mode;
            answer.SongId = room.SongId;
            answer.SongLvl = room.SongLvl;
            answer.StageId = room.StageId;
            answer.Pswd = room.Password;
            SendToRoom(room, answer, null);
            SyncTeams(room);
        }

        // The leader moves a seated player to the other team (in the team modes: the lovers' and battle); the room
        // is told every seat's team.
        static void OnCSChangeTeamMsg(Client client, CSChangeTeamMsg msg)
        {
            Room room = client.Player.Room;
            Player moved = FindPlayer(msg.CharId);
            if (room == null || room.LeaderId != client.Player.Info.CharId || moved == null || room.SeatOf(moved) < 0)
            {
                return;
            }
            room.Teams[moved.Info.CharId] = (byte)(1 - room.TeamOf(moved));
            SyncTeams(room);
        }

        // In the team modes the room is told every seat's team (as the mode is set, a member comes and the leader
        // changes a team).
        static void SyncTeams(Room room)
        {
            if (room.Mode < (int)EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || room.Mode > (int)EDanceMode.DANCE_MODE_BATTLE)
            {
                return;
            }
            SCSyncTeamInfoMsg answer = new SCSyncTeamInfoMsg();
            answer.Teams = new List<TeamInfo>();
            for (byte team = 0; team < 2; team++)
            {
                answer.Teams.Add(new TeamInfo { TeamId = team, CharIds = room.Seats.Where(s => s != null && room.TeamOf(s) == team).Select(s => s.Info.CharId).ToList() });
            }
            SendToRoom(room, answer, null);
        }

        static void OnCSPrepareDanceStatusMsg(Client client, CSPrepareDanceStatusMsg msg)
        {
            Room room = client.Player.Room;
            if (room == null || room.SeatOf(client.Player) < 0)
            {
                return;
            }
            room.Ready[client.Player.Info.CharId] = msg.Status;
            SCPrepareDanceStatusMsg answer = new SCPrepareDanceStatusMsg();
            answer.CharId = client.Player.Info.CharId;
            answer.Status = msg.Status;
            SendToRoom(room, answer, null);
        }

        // The leader starts: every member loads the song and the count-down runs; the song itself
        // is the dance's part (StartRoomDance, when it is written there).
        static void OnCSReqStartRoomDanceMsg(Client client, CSReqStartRoomDanceMsg msg)
        {
            Room room = client.Player.Room;
            if (room == null || room.LeaderId != client.Player.Info.CharId || room.State != RoomState.WAIT)
            {
                return;
            }
            room.State = RoomState.COUNTDOWN;
            SendToRoom(room, new SCBeginLoadMusicMsg(), null);
            SendToRoom(room, new SCBeginCountDownMsg(), null);
            List<Client> dancers = new List<Client>();
            foreach (Player p in room.Seats)
            {
                Client c = p != null ? Online(p.Info.CharId) : null;
                if (c != null)
                {
                    dancers.Add(c);
                }
            }
            StartRoomDance(dancers, room.Mode, room.SongId, room.SongLvl, room.StageId);
        }

        /// <summary>The dance part starts the room's song for the seated players (declared here, written there).</summary>
        static partial void StartRoomDance(List<Client> dancers, int mode, int songId, int level, int stageId);

        /// <summary>The room is waiting again after its song (for the dance part to call).</summary>
        public static void RoomDanceEnded(Room room)
        {
            room.State = RoomState.WAIT;
        }

        static void OnCSRoomLoadMusicProcessMsg(Client client, CSRoomLoadMusicProcessMsg msg)
        {
            Room room = client.Player.Room;
            if (room == null)
            {
                return;
            }
            SCRoomLoadMusicProcessMsg answer = new SCRoomLoadMusicProcessMsg();
            answer.CharId = client.Player.Info.CharId;
            answer.Process = msg.Process;
            SendToRoom(room, answer, client.Player);
        }

        static void OnCSKickOutRoomMemberMsg(Client client, CSKickOutRoomMemberMsg msg)
        {
            Room room = client.Player.Room;
            Player kicked = FindPlayer(msg.MemberCharId);
            if (room == null || room.LeaderId != client.Player.Info.CharId || kicked == null || kicked.Room != room)
            {
                return;
            }
            LeaveRoom(kicked);
            Client c = Online(kicked.Info.CharId);
            if (c != null)
            {
                SCExitRoomMsg exit = new SCExitRoomMsg();
                exit.CharId = kicked.Info.CharId;
                c.Send(exit);
                Tip(c, (short)MESSAGE_ID.PLAYER_BE_KICKED);
            }
        }

        static void OnCSStandUpMsg(Client client, CSStandUpMsg msg)
        {
            Room room = client.Player.Room;
            int seat = room != null ? room.SeatOf(client.Player) : -1;
            if (seat < 0 || !room.Watch)
            {
                return;
            }
            room.Seats[seat] = null;
            room.Observers.Add(client.Player);
            SCStandUpMsg answer = new SCStandUpMsg();
            answer.CharId = client.Player.Info.CharId;
            answer.SeatId = seat;
            SendToRoom(room, answer, null);
        }

        static void OnCSSitDownMsg(Client client, CSSitDownMsg msg)
        {
            Room room = client.Player.Room;
            if (room == null || msg.SeatId >= room.Seats.Length || room.Seats[msg.SeatId] != null)
            {
                return;
            }
            int seat = room.SeatOf(client.Player);
            if (seat >= 0)
            {
                room.Seats[seat] = null;
            }
            room.Observers.Remove(client.Player);
            room.Seats[msg.SeatId] = client.Player;
            SCSitDownMsg answer = new SCSitDownMsg();
            answer.CharId = client.Player.Info.CharId;
            answer.SeatId = msg.SeatId;
            SendToRoom(room, answer, null);
        }

        // The leader gives an observer's place to a seated player: the two change places.
        static void OnCSExchangePosMsg(Client client, CSExchangePosMsg msg)
        {
            Room room = client.Player.Room;
            Player dancer = FindPlayer(msg.DanceCharId);
            Player watcher = FindPlayer(msg.WatchCharId);
            if (room == null || room.LeaderId != client.Player.Info.CharId || watcher == null || !room.Observers.Contains(watcher))
            {
                return;
            }
            int seat = dancer != null ? room.SeatOf(dancer) : room.FreeSeat();
            if (seat < 0)
            {
                return;
            }
            if (dancer != null && room.SeatOf(dancer) >= 0)
            {
                room.Seats[seat] = null;
                room.Observers.Add(dancer);
                SCStandUpMsg up = new SCStandUpMsg();
                up.CharId = dancer.Info.CharId;
                up.SeatId = seat;
                SendToRoom(room, up, null);
            }
            room.Observers.Remove(watcher);
            room.Seats[seat] = watcher;
            SCSitDownMsg down = new SCSitDownMsg();
            down.CharId = watcher.Info.CharId;
            down.SeatId = seat;
            SendToRoom(room, down, null);
        }

        static void OnCSRoomActionMsg(Client client, CSRoomActionMsg msg)
        {
            Room room = client.Player.Room;
            if (room == null)
            {
                return;
            }
            SCRoomActionMsg answer = new SCRoomActionMsg();
            answer.CharId = client.Player.Info.CharId;
            answer.ActionId = msg.ActionId;
            SendToRoom(room, answer, client.Player);
        }

        static InvitePlayerInfo InviteInfo(Player p, byte relation)
        {
            InvitePlayerInfo info = new InvitePlayerInfo();
            info.CharId = p.Info.CharId;
            info.Name = p.Info.Name;
            info.Sex = p.Info.Sex;
            info.HeadIconId = p.Info.HeadIconId ?? string.Empty;
            info.Relation = relation;
            return info;
        }

        // The players one can invite: the Players tab (relation 0) those online and in no room, the Friends tab
        // (EInviteType.Firend) the inviter's friends online and not in the inviter's room.
        static void OnCSQueryInvitePlayerInfosMsg(Client client, CSQueryInvitePlayerInfosMsg msg)
        {
            SCInvitePlayerInfosMsg answer = new SCInvitePlayerInfosMsg();
            answer.Relation = msg.Relation;
            answer.PlayerInfos = new List<InvitePlayerInfo>();
            if (msg.Relation == 0)
            {
                foreach (Client c in Clients.ToArray())
                {
                    if (c.Player != null && c != client && c.Player.Room == null)
                    {
                        answer.PlayerInfos.Add(InviteInfo(c.Player, msg.Relation));
                    }
                }
            }
            else if (msg.Relation == (byte)EInviteType.Firend)
            {
                foreach (Player friend in FriendsOf(client.Player, EFriendType.Friend))
                {
                    if (Online(friend.Info.CharId) != null && (friend.Room == null || friend.Room != client.Player.Room))
                    {
                        answer.PlayerInfos.Add(InviteInfo(friend, (byte)PlayerRelationType.Friend));
                    }
                }
            }
            client.Send(answer);
        }

        static void OnCSSearchPlayerMsg(Client client, CSSearchPlayerMsg msg)
        {
            SCSearchInvitePlayerInfosMsg answer = new SCSearchInvitePlayerInfosMsg();
            answer.Relation = msg.Relation;
            answer.PlayerInfos = new List<InvitePlayerInfo>();
            foreach (Client c in Clients.ToArray())
            {
                if (c.Player != null && c != client && c.Player.Info.Name.Contains(msg.Name ?? string.Empty))
                {
                    answer.PlayerInfos.Add(InviteInfo(c.Player, msg.Relation));
                }
            }
            client.Send(answer);
        }

        static void OnCSInviteJoinDanceRoomMsg(Client client, CSInviteJoinDanceRoomMsg msg)
        {
            Room room = client.Player.Room;
            Client invited = Online(msg.InviteCharId);
            if (room == null || invited == null)
            {
                return;
            }
            SCInvitedJoinDanceRoomMsg answer = new SCInvitedJoinDanceRoomMsg();
            answer.InviterCharId = client.Player.Info.CharId;
            answer.InviterName = client.Player.Info.Name;
            answer.RoomId = room.Id;
            invited.Send(answer);
        }

        // An accepted invite brings the player into the room without its password.
        static void OnCSInviteJoinRoomRespMsg(Client client, CSInviteJoinRoomRespMsg msg)
        {
            Room room = Rooms.Find(r => r.Id == msg.RoomId);
            if (msg.RespResult != 1 || room == null || client.Player.Room == room)
            {
                return;
            }
            if (room.FreeSeat() < 0 && !room.Watch)
            {
                Tip(client, TipRoomFull);
                return;
            }
            LeaveRoom(client.Player);
            EnterRoom(client, room, false);
        }

        static QuickMatchDancer Dancer(Player p)
        {
            QuickMatchDancer dancer = new QuickMatchDancer();
            dancer.Name = p.Info.Name;
            dancer.Sex = p.Info.Sex;
            dancer.HeadIconId = p.Info.HeadIconId ?? string.Empty;
            dancer.PlayerBaseInfo = BaseInfo(p);
            return dancer;
        }

        // The faces the quick-match screen rolls through: this run's players.
        static void OnCSRandQuickMatchCharListMsg(Client client, CSRandQuickMatchCharListMsg msg)
        {
            SCQuickMatchCharList answer = new SCQuickMatchCharList();
            answer.QuickMatchCharList = new List<QuickMatchDancer>();
            foreach (Player p in Players)
            {
                answer.QuickMatchCharList.Add(Dancer(p));
            }
            client.Send(answer);
        }

        /// <summary>The quick match's partners, for the dance part's quick start: each of them gets
        /// the list of the dancers put together (SCQuickDanceEnterInfoMsg).</summary>
        public static void QuickMatched(List<Client> dancers)
        {
            SCQuickDanceEnterInfoMsg answer = new SCQuickDanceEnterInfoMsg();
            answer.DancerList = new List<QuickMatchDancer>();
            foreach (Client c in dancers)
            {
                answer.DancerList.Add(Dancer(c.Player));
            }
            foreach (Client c in dancers)
            {
                c.Send(answer);
            }
        }

        // What a ranking counts, from the player's user info (sex 1: a girl, on the goddess board).
        static long RankScore(Player p, ERankingType type)
        {
            switch (type)
            {
                case ERankingType.Popularity:
                case ERankingType.PopularityWeek:
                case ERankingType.PopularityDay:
                    return p.Info.PopularityTotal;
                case ERankingType.Cup:
                case ERankingType.CupWeek:
                case ERankingType.CupDay:
                    return p.Info.Cup;
                case ERankingType.Level:
                case ERankingType.LevelWeek:
                case ERankingType.LevelDay:
                    return p.Info.Level * 1000000L + p.Info.Exp;
                case ERankingType.VIPexp:
                case ERankingType.VIPexpWeek:
                case ERankingType.VIPexpDay:
                    return p.Info.VipDiamond;
                case ERankingType.IBPerson:
                case ERankingType.IBWeek:
                case ERankingType.IBDay:
                    return p.Info.TotalRecharge;
                case ERankingType.Goddess:
                case ERankingType.GoddessWeek:
                case ERankingType.GoddessDay:
                    return p.Info.Sex == 1 ? p.Info.PopularityTotal : -1;
                case ERankingType.God:
                case ERankingType.GodWeek:
                case ERankingType.GodDay:
                    return p.Info.Sex == 0 ? p.Info.PopularityTotal : -1;
            }
            return 0;
        }

        /// <summary>A song's mark, from the dance part's result: the player's best stays on the song's board.</summary>
        public static void SongScored(Player player, CSQuickStartMsg song, int mark)
        {
            (short, byte, byte) key = (song.SongId, song.Mode, song.SongLevel);
            if (!SongMarks.TryGetValue(key, out Dictionary<Player, int> marks))
            {
                marks = SongMarks[key] = new Dictionary<Player, int>();
            }
            marks[player] = Math.Max(mark, marks.GetValueOrDefault(player));
            SongPlays[song.SongId] = SongPlays.GetValueOrDefault(song.SongId) + 1;
        }

        // The song list's Hot filter: the songs danced this run, the most danced first.
        static void OnCSQueryHotMusicListMsg(Client client, CSQueryHotMusicListMsg msg)
        {
            SCHotMusicListMsg answer = new SCHotMusicListMsg();
            answer.HotMusicList = SongPlays.OrderByDescending(s => s.Value).Select(s => s.Key).ToList();
            client.Send(answer);
        }

        // The song boards' activity (the song list's Activity filter, the rankings' song list): the songs with a board
        // this run; the stand-in gives no prizes for them (an empty list for each of the three levels).
        static void OnCSQueryMusicActivityMsg(Client client, CSQueryMusicActivityMsg msg)
        {
            SCQueryMusicActivityMsg answer = new SCQueryMusicActivityMsg();
            answer.MusicIdList = SongMarks.Keys.Select(k => k.Item1).Distinct().OrderBy(id => id).ToList();
            answer.Title = "The boards of the songs danced so far.";
            answer.Prizes = new List<List<MusicRankPrize>> { new List<MusicRankPrize>(), new List<MusicRankPrize>(), new List<MusicRankPrize>() };
            client.Send(answer);
        }

        /// <summary>A dancer's result, from the dance part's: one more dance in its mode on the player's card (the
        /// competition screen's dynamic, traditional and battle counts), and a win when first of two or more.</summary>
        public static void Competed(Player player, List<DanceMarkInfo> marks)
        {
            BusinessCardInfo card = player.Card;
            int won = marks.Count > 1 && player.DanceMarks.Rank == 1 ? 1 : 0;
            switch ((EDanceMode)player.Dance.Mode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                    card.DynamicCount++;
                    card.DynamicWinCount += won;
                    break;
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                    card.TraditionalCount++;
                    card.TraditionalWinCount += won;
                    break;
                case EDanceMode.DANCE_MODE_BATTLE:
                    card.BattleCount++;
                    card.BattleWinCount += won;
                    break;
            }
        }

        // A ranking: this run's players ordered by what it counts; the lovers' boards, each pair of lovers by its
        // love value (the pair's intimacy, Relations.cs); the guilds' boards from the guild part;
        // a song's board, the players who danced it by their best mark.
        static void OnCSQueryRankListMsg(Client client, CSQueryRankListMsg msg)
        {
            ERankingType type = (ERankingType)msg.RankType;
            bool lovers = type == ERankingType.Lovers || type == ERankingType.LoversWeek || type == ERankingType.LoversDay;
            if (type == ERankingType.GuildexpWeek || type == ERankingType.GuildpopWeek)
            {
                SendGuildBoard(client, msg);
                return;
            }
            List<Player> ranked = Players.FindAll(p => RankScore(p, type) >= 0);
            Func<Player, long> score = p => RankScore(p, type);
            if (type == ERankingType.SinglePoints)
            {
                RankMusicQueryParam song = msg.MuiscQueryParam ?? new RankMusicQueryParam();
                Dictionary<Player, int> marks = SongMarks.GetValueOrDefault((song.MusicId, song.Mode, song.Level)) ?? new Dictionary<Player, int>();
                ranked = new List<Player>(marks.Keys);
                score = p => marks.GetValueOrDefault(p);
            }
            List<Player[]> rows = ranked.OrderByDescending(score).Select(p => new[] { p }).ToList();
            if (lovers)
            {
                score = p => LoverOf(p) == null ? 0 : RelationInfo(LoverOf(p), p).LoveVal;
                rows = Relations.FindAll(r => r.Lover).Select(r => new[] { r.A, r.B }).OrderByDescending(pair => score(pair[0])).ToList();
            }

            SCRankListMsg answer = new SCRankListMsg();
            answer.RankType = msg.RankType;
            answer.StartRank = msg.StartRank;
            answer.EndRank = msg.EndRank;
            answer.RankCount = rows.Count;
            if (msg.MuiscQueryParam != null)
            {
                answer.MuiscQueryParam = msg.MuiscQueryParam;
            }
            answer.RankInfoList = new List<RankInfo>();
            for (int i = msg.StartRank; i < rows.Count && i <= msg.EndRank; ++i)
            {
                Player[] row = rows[i];
                RankInfo info = new RankInfo();
                info.CharIdList = row.Select(p => p.Info.CharId).ToList();
                info.NameList = row.Select(p => p.Info.Name).ToList();
                info.SexList = row.Select(p => p.Info.Sex).ToList();
                info.HeadIconList = row.Select(p => p.Info.HeadIconId ?? string.Empty).ToList();
                info.ActionList = row.Select(p => 0).ToList();
                info.PlayerBaseInfos = row.Select(BaseInfo).ToList();
                info.Score = score(row[0]);
                answer.RankInfoList.Add(info);
            }
            int self = rows.FindIndex(row => row.Contains(client.Player));
            answer.SelfRank = self >= 0 ? self + 1 : 0;
            answer.SelfScore = score(client.Player);
            client.Send(answer);
        }
    }
}
