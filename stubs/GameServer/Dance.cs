// Stands in for the game server (part dance): a quick start of a song, a room's song for its dancers
// (Rooms.cs starts it), the dance's steps (prepare, show, start), the judged inputs the client reports,
// and the result with experience and money, which brings a level-up when the level line is crossed;
// a room's result, with every dancer's marks, comes once all of them have finished, and the cross card's prizes;
// pass mode's stage (its song, mode and star prizes) for each chapter operation; the lovers' games' answers (the
// touch heart's judgement timed by basecfg's HeartBeat times, as the client waits for it).
// See Server.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZenmeTec;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The song being danced (null when none) and the inputs judged so far, by EInputResult.</summary>
        public CSQuickStartMsg Dance;
        public int[] DanceResults = new int[6];
        public int DanceCombo;
        public int DanceMaxCombo;
        public int DancePerfectCombo;
        public int DanceMaxPerfectCombo;
        public int DanceMark;
        public short DanceSyncs;
        /// <summary>The player's marks once his song has finished, until the song's result.</summary>
        public DanceMarkInfo DanceMarks;
        /// <summary>Pass mode: the player's stage (from 1) and the turn of its song (refresh moves it on).</summary>
        public int ChapterTask = 1;
        public int ChapterSong;
        /// <summary>The lovers' privity test: the answer given (-1 none yet).</summary>
        public int LoversAnswer = -1;
        /// <summary>The touch-heart game: how far the heart has moved by the last report, and the judgement's timer.</summary>
        public int TouchHeartIndex;
        public System.Threading.Timer TouchHeartJudge;
        /// <summary>The client's pings since its quick start was held (QuickWaitPinged).</summary>
        public int QuickWaitPings;
        /// <summary>The lovers' modes: the heart's energy (a burst when full).</summary>
        public int DanceEnergy;
        /// <summary>The input sections told over, and this section's inputs, misses and inputs short of a perfect; the result
        /// (INPUT_RESULT) of the section last told.</summary>
        public int DanceSection;
        public int SectionInputs, SectionMisses, SectionImperfect;
        public byte SectionResult;
        /// <summary>What put the player's song on the stage (for a watcher who comes later), when it began, and whether
        /// the player came to watch it once it had begun.</summary>
        public List<Thrift.Protocol.TBase> DanceStage;
        public DateTime DanceBegan;
        public bool LateWatcher;
        /// <summary>Battle: the player's team (1 or 2) and his mark as the part began.</summary>
        public int BattleTeam;
        public int PartStartMark;
    }

    public partial class Server
    {
        /// <summary>Experience a level takes, money and experience a dance gives (the stand-in's own numbers).</summary>
        const int ExpPerLevel = 100;
        const int DanceExp = 60;
        const int DanceMoney = 20;
        /// <summary>Popularity a dance gives (the stand-in's own number); its levels' lines are the shipped popularitylevel table's.</summary>
        const int DancePopularity = 40;
        static List<PopularityLevel> s_PopularityLevels;
        /// <summary>The traditional mode's mark an input, by EInputResult (the client leaves that mode's marking to the server).</summary>
        static readonly int[] TraditionalPoints = { 0, 0, 300, 600, 1000, 1200 };

        // Pass mode's stage: the song turns over the shipped songs with charts (1 and 2), traditional on odd stages,
        // dynamic on even ones; next and a quick pass go on to the next stage, refresh changes the song.
        static void OnCSChapterOperInfoMsg(Client client, CSChapterOperInfoMsg msg)
        {
            Player p = client.Player;
            if (p == null)
            {
                return;
            }
            if (msg.OperType == ChapterOperType.NEXT || msg.OperType == ChapterOperType.PASSCHAPTER)
            {
                p.ChapterTask++;
                // The stages passed today and the quick passes used are the user's counters basecfg's PassModeCfg names
                // (MissionCountTotal, MissionRushClickID).
                SCUpdateCharPropertyMsg update = new SCUpdateCharPropertyMsg();
                update.IntDayLoopCounterList = AddCounter(p.Info.IntDayLoopCounterList ?? (p.Info.IntDayLoopCounterList = new List<int>()), ChapterCountTotal, 1);
                if (msg.OperType == ChapterOperType.PASSCHAPTER)
                {
                    List<short> bytes = p.Info.ByteDayLoopCounterList ?? (p.Info.ByteDayLoopCounterList = new List<short>());
                    while (bytes.Count <= ChapterRushClick)
                    {
                        bytes.Add(0);
                    }
                    bytes[ChapterRushClick]++;
                    update.ByteDayLoopCounterList = new List<short>(bytes);
                }
                client.Send(update);
            }
            else if (msg.OperType == ChapterOperType.REFRESH)
            {
                p.ChapterSong++;
            }
            SCChapterInfoResultMsg answer = ChapterInfo(p, msg.OperType);
            client.Send(answer);
            if (p.Room != null && p.Room.Type == CreateRoomType.CHAPTER && p.Room.LeaderId == p.Info.CharId)
            {
                // The leader's stage is his pass-mode room's: the others there are told it (Rooms.cs).
                SendToRoom(p.Room, answer, p);
            }
        }

        /// <summary>The player's stage (a pass-mode room's, its leader's, for who joins the room: Rooms.cs).</summary>
        static SCChapterInfoResultMsg ChapterInfo(Player p, ChapterOperType oper)
        {
            SCChapterInfoResultMsg answer = new SCChapterInfoResultMsg();
            answer.OperType = oper;
            answer.ChapterTaskId = p.ChapterTask;
            answer.Musicid = 1 + (p.ChapterTask + p.ChapterSong + 1) % 2;
            answer.Mode = (int)(p.ChapterTask % 2 == 1 ? EDanceMode.DANCE_MODE_TRADITIONAL : EDanceMode.DANCE_MODE_DYNAMIC);
            answer.Level = 1;
            answer.CouterProcessList = new List<CourseTaskProcess>();
            answer.OneStarMoneyPrizes = ChapterPrizes(NumberType.COUPON, 50 * p.ChapterTask);
            answer.OneStarItemPrizes = new List<ItemPrize>();
            answer.TwoStarMoneyPrizes = ChapterPrizes(NumberType.COUPON, 100 * p.ChapterTask);
            answer.TwoStarItemPrizes = new List<ItemPrize>();
            answer.ThreeStarMoneyPrizes = ChapterPrizes(NumberType.IB, 5 * p.ChapterTask);
            answer.ThreeStarItemPrizes = new List<ItemPrize>();
            ItemPrize box = new ItemPrize();
            box.ItemId = 61003;
            box.Count = 1;
            answer.ThreeStarItemPrizes.Add(box);
            return answer;
        }

        /// <summary>Pass mode's quick start: the setting GAME_PASSMODE_QUICK=1 closes the PassModeMatchRoom switch (Login.cs),
        /// and the client then creates its stage's CHAPTER room to dance it at once.</summary>
        static readonly bool PassModeQuick = Environment.GetEnvironmentVariable("GAME_PASSMODE_QUICK") == "1";

        // The quick start's room goes on the stage as it is entered (the client shows no room for it).
        static void ChapterQuickStart(Client client, Room room)
        {
            if (room.Type == CreateRoomType.CHAPTER && PassModeQuick)
            {
                StartRoomDance(new List<Client> { client }, room.Mode, room.SongId, room.SongLvl, room.StageId);
            }
        }

        /// <summary>Pass mode's counters: basecfg PassModeCfg's MissionCountTotal, MissionRushClickID, MissionStarCount.</summary>
        const int ChapterCountTotal = 1;
        const int ChapterRushClick = 2;
        const int ChapterStars = 1;

        static List<int> AddCounter(List<int> counters, int index, int add)
        {
            while (counters.Count <= index)
            {
                counters.Add(0);
            }
            counters[index] += add;
            return new List<int>(counters);
        }

        static List<NumberPrize> ChapterPrizes(NumberType type, int count)
        {
            NumberPrize prize = new NumberPrize();
            prize.Numbertype = type;
            prize.Count = count;
            return new List<NumberPrize> { prize };
        }

        // The first quick start waits (the client rolls the quick-match screen) until a second player's of the
        // same mode comes; then both dance the first one's song. The client asks no cancel (its wait runs out
        // without a word): a hold lapses when its player quick-starts again, goes into a room or leaves, or once
        // the client's own time shows its wait may be over (QuickWaitPinged).
        static void OnCSQuickStartMsg(Client client, CSQuickStartMsg msg)
        {
            if (client.Player == null)
            {
                return;
            }
            QuickWaiting.RemoveAll(c => c == client || c.Player.Room != null);
            Client partner = QuickWaiting.Find(c => c.Player.QuickStart.Mode == msg.Mode);
            if (partner == null)
            {
                client.Player.QuickStart = msg;
                client.Player.QuickWaitPings = 0;
                QuickWaiting.Add(client);
                return;
            }
            QuickWaiting.Remove(partner);
            List<Client> dancers = new List<Client> { partner, client };
            QuickMatched(dancers);
            StartDance(dancers, new List<Client>(), partner.Player.QuickStart, 4);
        }

        // The client pings every 5 s of its own time (ClientNetwork's SEND_PING_TIME) and gives up a quick start's wait
        // after 35 s (PlayWait's JOIN_GAME_TIME_OUT), telling nothing: by its 7th ping since the start the wait may have
        // closed, so the hold lapses then (the start program's time runs on its frames, not the server's clock).
        static void QuickWaitPinged(Client client)
        {
            if (QuickWaiting.Contains(client) && ++client.Player.QuickWaitPings >= 7)
            {
                QuickWaiting.Remove(client);
            }
        }

        // The room's song: its dancers and watchers go on the stage together.
        static partial void StartRoomDance(List<Client> dancers, int mode, int songId, int level, int stageId)
        {
            if (dancers.Count == 0)
            {
                return;
            }
            Room room = dancers[0].Player.Room;
            room.State = RoomState.DANCE;
            List<Client> watchers = new List<Client>();
            foreach (Player p in room.Observers)
            {
                Client c = Online(p.Info.CharId);
                if (c != null)
                {
                    watchers.Add(c);
                }
            }
            CSQuickStartMsg song = new CSQuickStartMsg();
            song.Mode = (byte)mode;
            song.SongId = (short)songId;
            song.SongLevel = (byte)level;
            StartDance(dancers, watchers, song, stageId > 0 ? stageId : 4);
        }

        // Each dancer's counts start afresh; everyone gets the stage with the dancers on it, and the
        // traditional modes their arrows.
        static void StartDance(List<Client> dancers, List<Client> watchers, CSQuickStartMsg msg, int stageId)
        {
            SCStartPrepareDanceMsg prepare = new SCStartPrepareDanceMsg();
            prepare.Mode = msg.Mode;
            prepare.SongId = msg.SongId;
            prepare.SongLevel = msg.SongLevel;
            prepare.StageId = (byte)stageId;
            prepare.LightId = 1;
            prepare.RandParam = Environment.TickCount;
            prepare.Partners = new List<PartnerInfo>();
            foreach (Client c in dancers)
            {
                Player player = c.Player;
                player.Dance = msg;
                player.DanceResults = new int[6];
                player.DanceCombo = 0;
                player.DanceMaxCombo = 0;
                player.DancePerfectCombo = 0;
                player.DanceMaxPerfectCombo = 0;
                player.DanceMark = 0;
                player.DanceSyncs = 0;
                player.DanceMarks = null;
                player.DanceBegan = default;
                player.DanceEnergy = player.DanceSection = player.SectionInputs = player.SectionMisses = player.SectionImperfect = player.PartStartMark = 0;

                PartnerInfo partner = new PartnerInfo();
                partner.CharId = player.Info.CharId;
                partner.Name = player.Info.Name;
                partner.Sex = player.Info.Sex;
                partner.HeadIconId = player.Info.HeadIconId;
                partner.ModelId = player.Info.ModelId;
                partner.AvatarInfos = new List<AvatarInfo>();
                partner.Robot = false;
                prepare.Partners.Add(partner);
            }

            SCGenerateTraditionalInputMsg inputs = null;
            if (msg.Mode == (byte)EDanceMode.DANCE_MODE_TRADITIONAL || msg.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                // One row of arrows an input (left, right, left-down, right-down), one more arrow a level.
                byte[] keys = { 0, 1, 3, 4 };
                inputs = new SCGenerateTraditionalInputMsg();
                inputs.InputKeyList = new List<byte[]>();
                for (int i = 0; i < 64; i++)
                {
                    byte[] row = new byte[3 + msg.SongLevel];
                    for (int k = 0; k < row.Length; k++)
                    {
                        row[k] = keys[(i + k * (i % 3 + 1)) % keys.Length];
                    }
                    inputs.InputKeyList.Add(row);
                }
            }
            // The lovers' games come first: the prepare's handling builds the games' views from them.
            List<Thrift.Protocol.TBase> stage = new List<Thrift.Protocol.TBase>();
            if (msg.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL || msg.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
            {
                stage.Add(LoversGames(dancers));
            }
            stage.Add(prepare);
            if (inputs != null)
            {
                stage.Add(inputs);
            }
            if (msg.Mode == (byte)EDanceMode.DANCE_MODE_BATTLE)
            {
                stage.Add(BattleTeams(dancers));
                stage.Add(BattleInputs());
            }
            List<Client> everyone = new List<Client>(dancers);
            everyone.AddRange(watchers);
            foreach (Client c in everyone)
            {
                c.Player.DanceStage = stage;
                stage.ForEach(c.Send);
            }
        }

        // A watcher who comes into the room during its song gets its stage; once his client has prepared it, the song's
        // progress (OnCSPrepareDanceFinishMsg) instead of the show, so that he watches from there on.
        static partial void WatchDance(Client client, Room room)
        {
            Player dancer = room.Seats.FirstOrDefault(p => p != null && p.Dance != null && p.DanceStage != null);
            if (dancer == null)
            {
                return;
            }
            client.Player.DanceStage = dancer.DanceStage;
            client.Player.LateWatcher = true;
            dancer.DanceStage.ForEach(client.Send);
        }

        // The locked songs the client asks about at sign-in: none unlocked (the stand-in sells no song).
        static void OnCSQueryMusicLockInfoMsg(Client client, CSQueryMusicLockInfoMsg msg)
        {
            client.Send(new SCMusicLockInfoMsg { Data = (msg.Ids ?? new List<short>()).Distinct().ToDictionary(id => id, id => (byte)0) });
        }

        // The lovers' modes' games, one a Game section of the chart in turn: the privity test (privitytest row 1, the
        // first dancer asked its first question, the others its second) and the touch-heart game by clicks (redhearttype 2).
        static SCLoversModeInitMsg LoversGames(List<Client> dancers)
        {
            LoversGame privity = new LoversGame { GameType = (byte)EAthleticsGameType.Privity, GameId = 1, AqIndexMap = new Dictionary<long, byte>(), AnswerIndexList = new List<byte> { 0, 1, 2 } };
            for (int i = 0; i < dancers.Count; i++)
            {
                privity.AqIndexMap[dancers[i].Player.Info.CharId] = (byte)(i == 0 ? 0 : 1);
                dancers[i].Player.LoversAnswer = -1;
            }
            LoversGame heart = new LoversGame { GameType = (byte)EAthleticsGameType.TouchHeart, GameId = (short)ETouchHeartType.Click };
            return new SCLoversModeInitMsg { GameList = new List<LoversGame> { privity, heart }, MaxPower = LoversMaxPower, TouchHeartSendMsgTime = 1000 };
        }

        // A lovers' game's answer: the privity test's once every dancer of the room has answered (the same answer a
        // perfect, 1000 marks); the touch heart's reports are kept for its judgement (OnCSDancePeriodMsg).
        static void OnCSLoversGameMsg(Client client, CSLoversGameMsg msg)
        {
            Player player = client.Player;
            if (player == null || player.Dance == null)
            {
                return;
            }
            List<Player> dancers = player.Room != null ? player.Room.Seats.Where(p => p != null && p.Dance != null).ToList() : new List<Player> { player };
            SCLoversGameMsg answer = new SCLoversGameMsg { GameIndex = msg.GameIndex };
            if (msg.AqGameReq != null)
            {
                player.LoversAnswer = msg.AqGameReq.Index;
                if (dancers.Exists(p => p.LoversAnswer < 0))
                {
                    return;
                }
                bool same = dancers.All(p => p.LoversAnswer == player.LoversAnswer);
                answer.AqGameResp = new LoversAQGameResp { Result = (int)(same ? EInputResult.EInputResult_Perfect : EInputResult.EInputResult_Miss), Mark = same ? 1000 : 0, IndexMap = new Dictionary<long, byte>() };
                foreach (Player p in dancers)
                {
                    answer.AqGameResp.IndexMap[p.Info.CharId] = (byte)p.LoversAnswer;
                    p.LoversAnswer = -1;
                    p.DanceMark += answer.AqGameResp.Mark;
                }
            }
            else if (msg.TouchHeartGameReq != null)
            {
                // How far the heart has moved goes to the partner, whose screen moves his side's heart.
                player.TouchHeartIndex = msg.TouchHeartGameReq.Index;
                foreach (Player p in dancers.Where(p => p != player))
                {
                    Online(p.Info.CharId)?.Send(new SCSyncTouchHeartProcessMsg { PartenerIndex = (byte)player.TouchHeartIndex });
                }
                return;
            }
            else
            {
                return;
            }
            foreach (Player p in dancers)
            {
                Online(p.Info.CharId)?.Send(answer);
            }
        }

        // A touch-heart game section begins (period 3): the client shows the judgement only in its result state, which
        // comes after basecfg's HeartBeat ReadyTime, StartTime (the touching) and MiddleTime (the wait); the judgement is
        // sent half a second into it. The heart's place out of its last (redhearttype MaxMove - 1): all the way a perfect,
        // three quarters a great, half a good, with HeartBeat's awards.
        static void OnCSDancePeriodMsg(Client client, CSDancePeriodMsg msg)
        {
            Player player = client.Player;
            if (player != null && player.Dance != null && (msg.Period == 1 || msg.Period == 2))
            {
                SectionEnded(player);
                return;
            }
            if (player == null || msg.Period != 3 || msg.GameType != (byte)EAthleticsGameType.TouchHeart)
            {
                return;
            }
            HeartBeatCfg beat = ReadTable(new BaseCfg(), "basecfg").DancePartner.HeartBeat;
            int last = ReadTable(new RedHeartTypeArray(), "redhearttype").VRedHeartType.Find(r => r.Type == (int)ETouchHeartType.Click).MaxMove - 1;
            player.TouchHeartIndex = 0;
            player.TouchHeartJudge?.Dispose();
            player.TouchHeartJudge = new System.Threading.Timer(_ =>
            {
                lock (Lock)
                {
                    int moved = player.TouchHeartIndex;
                    EInputResult result = moved >= last ? EInputResult.EInputResult_Perfect : moved * 4 >= last * 3 ? EInputResult.EInputResult_Great : moved * 2 >= last ? EInputResult.EInputResult_Good : EInputResult.EInputResult_Miss;
                    int mark = result == EInputResult.EInputResult_Perfect ? beat.PerfectAward : result == EInputResult.EInputResult_Great ? beat.GreatAward : result == EInputResult.EInputResult_Good ? beat.GoodAward : beat.MissAward;
                    player.DanceMark += mark;
                    client.Send(new SCLoversGameMsg { GameIndex = msg.Index, TouchHeartGameResp = new LoversTouchHeartGameResp { Result = (byte)result, Mark = mark } });
                }
            }, null, (int)((beat.ReadyTime + beat.StartTime + beat.MiddleTime + 0.5f) * 1000), System.Threading.Timeout.Infinite);
        }

        // Battle: the dancers' teams A and B are their room's teams (two a team at most), each the team's first or second.
        static SCBattleDanceTeamInfoMsg BattleTeams(List<Client> dancers)
        {
            SCBattleDanceTeamInfoMsg teams = new SCBattleDanceTeamInfoMsg();
            teams.TeamInfo = new List<BattleDanceTeamInfo>();
            foreach (Player p in dancers.Select(c => c.Player))
            {
                p.BattleTeam = 1 + TeamOf(p);
                teams.TeamInfo.Add(new BattleDanceTeamInfo { CharId = p.Info.CharId, TeamId = p.BattleTeam, Index = teams.TeamInfo.Count(t => t.TeamId == p.BattleTeam) });
            }
            return teams;
        }

        // An input section is over (the client's show time or rest begins: period 1 or 2; battle's part). Every dancer's
        // section (all combo: no miss; all perfect; a dancer who told it before, as it was then) goes to the dancer who
        // tells it, whose client takes it only now, as its show time or rest begins; the first to tell brings it to the
        // others on the stage who do not dance, and in battle the part's winning team to the whole stage by the part's
        // marks (0 when even); the stand-in picks no winner's dance move.
        static void SectionEnded(Player player)
        {
            List<Player> dancers = Players.Where(p => p.Dance == player.Dance).ToList();
            bool told = dancers.Exists(p => p != player && p.DanceSection > player.DanceSection);
            player.DanceSection++;
            SCDanceInputStatusMsg status = new SCDanceInputStatusMsg { StatusMap = new Dictionary<long, byte>() };
            foreach (Player p in dancers)
            {
                if (p == player || p.DanceSection < player.DanceSection)
                {
                    p.SectionResult = (byte)(p.SectionInputs == 0 || p.SectionMisses > 0 ? INPUT_RESULT.INPUT_RESULT_NORMAL : p.SectionImperfect > 0 ? INPUT_RESULT.INPUT_RESULT_COMBO_ALL : INPUT_RESULT.INPUT_RESULT_PERFECT_ALL);
                }
                status.StatusMap[p.Info.CharId] = p.SectionResult;
            }
            Online(player.Info.CharId)?.Send(status);
            if (!told)
            {
                SCBattleDancePartResultInfoMsg part = null;
                if (player.Dance.Mode == (byte)EDanceMode.DANCE_MODE_BATTLE)
                {
                    int[] sums = { 0, 0, 0 };
                    foreach (Player p in dancers)
                    {
                        sums[p.BattleTeam] += p.DanceMark - p.PartStartMark;
                        p.PartStartMark = p.DanceMark;
                    }
                    part = new SCBattleDancePartResultInfoMsg { WinTeamId = sums[1] > sums[2] ? 1 : sums[2] > sums[1] ? 2 : 0, Actions = new Dictionary<long, int>() };
                }
                foreach (Client c in Stage(player))
                {
                    if (!dancers.Contains(c.Player))
                    {
                        c.Send(status);
                    }
                    if (part != null)
                    {
                        c.Send(part);
                    }
                }
            }
            player.SectionInputs = player.SectionMisses = player.SectionImperfect = 0;
        }

        // Battle's notes: the chart's two input parts, in each the turn of the teams' first players (group 0) and of
        // their second ones (group 1); taps on every third of the 16 cells, the last cell's the closing tap.
        static SCBattleDanceInputInfoMsg BattleInputs()
        {
            SCBattleDanceInputInfoMsg inputs = new SCBattleDanceInputInfoMsg();
            inputs.Data = new List<BattleDancePartData>();
            for (int part = 0; part < 2; part++)
            {
                BattleDancePartData data = new BattleDancePartData { PartIndex = part, Groups = new List<BattleDanceGroupData>() };
                for (int group = 0; group < 2; group++)
                {
                    List<MusicalNote> notes = new List<MusicalNote>();
                    for (int cell = 3; cell < 16; cell += 3)
                    {
                        notes.Add(new MusicalNote { Type = (int)EBtlNoteType.CLICK, Index = (byte)cell });
                    }
                    data.Groups.Add(new BattleDanceGroupData { Index = group, Notes = notes });
                }
                inputs.Data.Add(data);
            }
            return inputs;
        }

        // A battle dancer's judged note: counted as the other modes' inputs, marked as the traditional mode's, and
        // told to everyone on the stage. The first note of a part, or a dancer's finish, ends the part before.
        static void OnCSBattleDanceSyncInfoMsg(Client client, CSBattleDanceSyncInfoMsg msg)
        {
            Player player = client.Player;
            if (player == null || player.Dance == null)
            {
                return;
            }
            // A note of the next part: the part before is over.
            while (msg.PartIndex > player.DanceSection)
            {
                SectionEnded(player);
            }
            Count(player, msg.KeyResult);
            player.DanceMark += msg.KeyResult < TraditionalPoints.Length ? TraditionalPoints[msg.KeyResult] : 0;
            SCBattleDanceSyncInfoMsg sync = new SCBattleDanceSyncInfoMsg();
            sync.CharId = player.Info.CharId;
            sync.TotalMark = player.DanceMark;
            sync.PartMark = player.DanceMark - player.PartStartMark;
            sync.CurCombo = (short)player.DanceCombo;
            sync.KeyResult = msg.KeyResult;
            foreach (Client c in Stage(player))
            {
                c.Send(sync);
            }
            player.DanceSyncs++;
        }

        static void OnCSPrepareDanceFinishMsg(Client client, CSPrepareDanceFinishMsg msg)
        {
            // A watcher who came once the song had begun (its show over) goes on from where its first dancer is.
            Player player = client.Player;
            Player dancer = player != null && player.LateWatcher && player.Room != null && player.Room.State == RoomState.DANCE
                ? player.Room.Seats.FirstOrDefault(p => p != null && p.Dance != null && p.DanceBegan != default) : null;
            if (player != null)
            {
                player.LateWatcher = false;
            }
            if (dancer != null)
            {
                client.Send(new SCSyncDanceProcessMsg { State = RoomState.DANCE, MusicProcess = (long)(DateTime.UtcNow - dancer.DanceBegan).TotalSeconds });
                return;
            }
            client.Send(new SCBeginShowMsg());
        }

        static void OnCSShowFinishMsg(Client client, CSShowFinishMsg msg)
        {
            if (client.Player != null)
            {
                client.Player.DanceBegan = DateTime.UtcNow;
            }
            client.Send(new SCStartDanceMsg());
        }

        // The client reports each judged input (a report a row of arrows, or the dynamic inputs since the last): each
        // is counted and marked with the traditional mode's points, and the dancer's mark so far, under the report's
        // number, goes to everyone on the stage (the client takes every dancer's by CharId, and its own from the server).
        // In the lovers' modes a hit fills half the heart; a full heart bursts the next rows for the dancer's pair.
        static void OnCSSyncDanceInfoMsg(Client client, CSSyncDanceInfoMsg msg)
        {
            Player player = client.Player;
            if (player == null || player.Dance == null)
            {
                return;
            }
            List<byte> results = new List<byte>();
            if (msg.TraditionalInput != null)
            {
                results.Add(msg.TraditionalInput.Result);
            }
            if (msg.LoversTrdInput != null)
            {
                results.Add(msg.LoversTrdInput.Result);
            }
            results.AddRange(msg.DynamicInput?.InputInfoList?.Select(i => i.Result) ?? Enumerable.Empty<byte>());
            results.AddRange(msg.LoversDynInput?.InputInfoList?.Select(i => i.Result) ?? Enumerable.Empty<byte>());
            if (results.Count == 0)
            {
                return;
            }
            bool lovers = player.Dance.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL || player.Dance.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_DYNAMIC;
            bool burst = false;
            foreach (byte result in results)
            {
                Count(player, result);
                player.DanceMark += result < TraditionalPoints.Length ? TraditionalPoints[result] : 0;
                if (lovers && result > (byte)EInputResult.EInputResult_Miss && (player.DanceEnergy += LoversHitEnergy) >= LoversMaxPower)
                {
                    burst = true;
                }
            }
            DanceSyncMarkInfo mark = new DanceSyncMarkInfo();
            mark.CharId = player.Info.CharId;
            mark.Mark = player.DanceMark;
            mark.KeyResult = results[results.Count - 1];
            mark.Combos = (short)player.DanceCombo;
            mark.Index = player.DanceSyncs++;
            if (player.Dance.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                mark.LoversTrdSyncMarkInfo = new LoversTrdSyncMarkInfo { TeamId = TeamOf(player), CharId = mark.CharId, KeyResult = mark.KeyResult, Mark = mark.Mark, CurrentEnery = (short)Math.Min(player.DanceEnergy, LoversMaxPower) };
            }
            else if (player.Dance.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_DYNAMIC)
            {
                mark.LoversDynSyncMarkInfo = new LoversDynSyncMarkInfo { CharId = mark.CharId, Mark = mark.Mark, Miss = results.Contains((byte)EInputResult.EInputResult_Miss), CurrentEnery = Math.Min(player.DanceEnergy, LoversMaxPower) };
            }
            SCSyncMarkInfoMsg marks = new SCSyncMarkInfoMsg();
            marks.Marks = new List<DanceSyncMarkInfo> { mark };
            foreach (Client c in Stage(player))
            {
                c.Send(marks);
            }
            if (burst)
            {
                player.DanceEnergy = 0;
                SCDanceBurstMsg rows = new SCDanceBurstMsg { BeginNodeIndex = player.DanceSyncs + 1, EndNodeIndex = player.DanceSyncs + 3 };
                foreach (Player p in Players.Where(p => p.Dance == player.Dance && TeamOf(p) == TeamOf(player)))
                {
                    Online(p.Info.CharId)?.Send(rows);
                }
            }
        }

        /// <summary>The lovers' modes' full heart (SCLoversModeInitMsg.MaxPower) and a hit's energy (two hits fill it).</summary>
        const int LoversMaxPower = 100;
        const int LoversHitEnergy = 50;

        // The player's team in his room (its pair in the lovers' modes), 0 out of a room.
        static byte TeamOf(Player player)
        {
            return player.Room != null ? player.Room.TeamOf(player) : (byte)0;
        }

        // Everyone on the player's stage: his room's dancers and watchers during its song, else the dancers of his song.
        static List<Client> Stage(Player player)
        {
            IEnumerable<Player> on = player.Room != null && player.Room.State == RoomState.DANCE ? player.Room.Members : Players.Where(p => p.Dance == player.Dance);
            return on.Select(p => Online(p.Info.CharId)).Where(c => c != null).ToList();
        }

        static void Count(Player player, byte result)
        {
            if (result >= player.DanceResults.Length)
            {
                return;
            }
            player.DanceResults[result]++;
            player.SectionInputs++;
            player.SectionMisses += result <= (byte)EInputResult.EInputResult_Miss ? 1 : 0;
            player.SectionImperfect += result < (byte)EInputResult.EInputResult_Perfect ? 1 : 0;
            player.DanceCombo = result > (byte)EInputResult.EInputResult_Miss ? player.DanceCombo + 1 : 0;
            player.DanceMaxCombo = Math.Max(player.DanceMaxCombo, player.DanceCombo);
            player.DancePerfectCombo = result >= (byte)EInputResult.EInputResult_Perfect ? player.DancePerfectCombo + 1 : 0;
            player.DanceMaxPerfectCombo = Math.Max(player.DanceMaxPerfectCombo, player.DancePerfectCombo);
        }

        // The stand-in's own grade (the client's result view shows one): by the share of perfects and misses.
        static EScoreRank Grade(int perfect, int miss, int total)
        {
            if (total == 0 || miss * 2 > total)
            {
                return EScoreRank.EScoreRank_C;
            }
            if (miss == 0)
            {
                return perfect == total ? EScoreRank.EScoreRank_SSS : EScoreRank.EScoreRank_S;
            }
            return miss * 5 <= total ? EScoreRank.EScoreRank_A : EScoreRank.EScoreRank_B;
        }

        // The song's result: the player's counts and mark, experience and money; a level-up past the line.
        // It waits for every dancer's marks, and then goes to everyone in the room, or to the quick match's dancers.
        static void OnCSDanceFinishMsg(Client client, CSDanceFinishMsg msg)
        {
            Player player = client.Player;
            if (player == null || player.Dance == null)
            {
                return;
            }
            int[] counts = player.DanceResults;
            DanceMarkInfo mark = new DanceMarkInfo();
            mark.Name = player.Info.Name;
            mark.Mark = player.DanceSyncs > 0 ? player.DanceMark : msg.TotalMark;
            mark.Rank = 1;
            mark.PerfectCount = (short)(counts[(int)EInputResult.EInputResult_Perfect] + counts[(int)EInputResult.EInputResult_MasterPerfect]);
            mark.GreatCount = (short)counts[(int)EInputResult.EInputResult_Great];
            mark.GoodCount = (short)counts[(int)EInputResult.EInputResult_Good];
            mark.MissCount = (short)counts[(int)EInputResult.EInputResult_Miss];
            mark.MaxCombo = (short)player.DanceMaxCombo;
            mark.MaxPerfectCombo = (short)player.DanceMaxPerfectCombo;
            int inputs = mark.PerfectCount + mark.GreatCount + mark.GoodCount + mark.MissCount;
            mark.Grade = (byte)Grade(mark.PerfectCount, mark.MissCount, inputs);
            // The share of master perfects, in hundredths of a percent (the result screen shows it divided by 100, with "%").
            mark.MasterPerfectRate = (short)(inputs > 0 ? counts[(int)EInputResult.EInputResult_MasterPerfect] * 10000 / inputs : 0);
            player.DanceMarks = mark;
            SongScored(player, player.Dance, mark.Mark);
            if (player.Dance.Mode == (byte)EDanceMode.DANCE_MODE_BATTLE)
            {
                SectionEnded(player);
            }

            Room room = player.Room;
            if (room == null || room.State != RoomState.DANCE)
            {
                FinishQuickDance(player.Dance);
                return;
            }
            FinishRoomDance(room);
        }

        // A song out of a room (a quick match, or alone): once each of its dancers still on it has finished, each gets
        // every dancer's marks and places.
        static void FinishQuickDance(CSQuickStartMsg song)
        {
            List<Player> dancers = Players.FindAll(p => p.Dance == song);
            if (dancers.Exists(p => p.DanceMarks == null))
            {
                return;
            }
            List<DanceMarkInfo> marks = Ranked(dancers);
            foreach (Player p in dancers)
            {
                Client c = Online(p.Info.CharId);
                if (c != null)
                {
                    SendResult(c, marks);
                }
            }
        }

        // The dancers' marks, best first, each with its place.
        static List<DanceMarkInfo> Ranked(List<Player> dancers)
        {
            List<DanceMarkInfo> marks = dancers.ConvertAll(p => p.DanceMarks);
            marks.Sort((a, b) => b.Mark.CompareTo(a.Mark));
            for (int i = 0; i < marks.Count; i++)
            {
                marks[i].Rank = (byte)(i + 1);
            }
            return marks;
        }

        // Once no dancer of the room is still dancing, the room's result goes to its members.
        static void FinishRoomDance(Room room)
        {
            List<Player> dancers = new List<Player>();
            foreach (Player p in room.Seats)
            {
                if (p != null && p.Dance != null)
                {
                    if (p.DanceMarks == null)
                    {
                        return;
                    }
                    dancers.Add(p);
                }
            }
            List<DanceMarkInfo> marks = Ranked(dancers);
            RoomDanceEnded(room);
            foreach (Player p in new List<Player>(room.Members))
            {
                Client c = Online(p.Info.CharId);
                if (c != null)
                {
                    SendResult(c, marks);
                }
            }
        }

        // The result to one player; a dancer gets his experience and money, in a pass mode room his stars. The song's
        // totals (the result's last page) are the dancers' counts and marks added up, their best combos, the share of
        // master perfects in all their inputs (in hundredths of a percent) and the grade of the added-up counts.
        static void SendResult(Client client, List<DanceMarkInfo> marks)
        {
            Player player = client.Player;
            bool danced = player.Dance != null;
            SCDanceMarkResultMsg result = new SCDanceMarkResultMsg();
            result.Marks = marks;
            result.Exp = (short)(danced ? DanceExp : 0);
            result.Coupon = (short)(danced ? DanceMoney : 0);
            result.TotalMark = marks.Sum(m => m.Mark);
            result.TotalPerfect = marks.Sum(m => m.PerfectCount);
            result.TotalGreat = marks.Sum(m => m.GreatCount);
            result.TotalGood = marks.Sum(m => m.GoodCount);
            result.TotalMiss = marks.Sum(m => m.MissCount);
            result.TotalMaxCombo = marks.Select(m => (int)m.MaxCombo).DefaultIfEmpty().Max();
            result.TotalMaxPerfectCombo = marks.Select(m => (int)m.MaxPerfectCombo).DefaultIfEmpty().Max();
            int inputs = result.TotalPerfect + result.TotalGreat + result.TotalGood + result.TotalMiss;
            result.TotalMasterPerfectRate = inputs > 0 ? marks.Sum(m => m.MasterPerfectRate * (m.PerfectCount + m.GreatCount + m.GoodCount + m.MissCount)) / inputs : 0;
            result.AvgGrade = (int)Grade(result.TotalPerfect, result.TotalMiss, inputs);
            result.CardItemPrizes = danced ? CardPrizes() : new List<ItemPrize>();
            if (player.Room != null && player.Room.Mode == (byte)EDanceMode.DANCE_MODE_BATTLE)
            {
                result.BattleInfo = BattleResult(player, marks);
            }
            if (danced && player.Room != null && player.Room.Type == CreateRoomType.CHAPTER)
            {
                // Pass mode's stars by the grade: C none, B one, A two, S and better three.
                result.TotalStars = (byte)Math.Min(3, (int)EScoreRank.EScoreRank_C - player.DanceMarks.Grade);
                SCUpdateCharPropertyMsg stars = new SCUpdateCharPropertyMsg();
                stars.IntCounterList = AddCounter(player.Info.IntCounterList ?? (player.Info.IntCounterList = new List<int>()), ChapterStars, result.TotalStars);
                client.Send(stars);
            }
            if (danced)
            {
                // The dancer's place on the song's board (the result shows it as No.N).
                Dictionary<Player, int> board = SongMarks[(player.Dance.SongId, player.Dance.Mode, player.Dance.SongLevel)];
                client.Send(new SCUpdateMusicRankInfoMsg { CurretRank = (short)(1 + board.Values.Count(m => m > board.GetValueOrDefault(player))) });
            }
            client.Send(result);
            if (!danced)
            {
                return;
            }
            Competed(player, marks);
            ActGiveItem(client, result.CardItemPrizes[0].ItemId, result.CardItemPrizes[0].Count);

            int sourceLevel = player.Info.Level;
            player.Info.Exp += DanceExp;
            player.Info.Coupon += DanceMoney;
            player.Info.Level = (short)Math.Max(sourceLevel, 1 + player.Info.Exp / ExpPerLevel);
            if (player.Info.Level > sourceLevel)
            {
                SCLevelUpMsg levelUp = new SCLevelUpMsg();
                levelUp.SourceLevel = sourceLevel;
                levelUp.CurrentLevel = player.Info.Level;
                client.Send(levelUp);
            }

            int sourcePopularity = player.Info.PopularityLevel;
            player.Info.PopularityTotal += DancePopularity;
            foreach (PopularityLevel line in PopularityLevels())
            {
                if (line.NPopularity <= player.Info.PopularityTotal && line.NLevel > player.Info.PopularityLevel)
                {
                    player.Info.PopularityLevel = line.NLevel;
                }
            }
            if (player.Info.PopularityLevel > sourcePopularity)
            {
                SCPopularityLevelUpMsg popularityUp = new SCPopularityLevelUpMsg();
                popularityUp.SourceLevel = sourcePopularity;
                popularityUp.CurrentLevel = player.Info.PopularityLevel;
                client.Send(popularityUp);
            }
            ActSongDanced(client, marks);
            SongEnded(client, marks);
            player.Dance = null;
            player.DanceMarks = null;
        }

        // Battle's result: each team's members' marks and its rank by their sum, and the player's own counts.
        static BattleInfo BattleResult(Player player, List<DanceMarkInfo> marks)
        {
            BattleInfo info = new BattleInfo();
            info.Teams = new List<BattleTeamResult>();
            List<Player> dancers = player.Room.Seats.Where(p => p != null && marks.Exists(m => m.Name == p.Info.Name)).ToList();
            for (int team = 1; team <= 2; team++)
            {
                BattleTeamResult result = new BattleTeamResult { TeamId = team, Data = new List<BattleTeamMemberInfo>() };
                foreach (Player p in dancers.Where(p => p.BattleTeam == team))
                {
                    DanceMarkInfo mark = marks.Find(m => m.Name == p.Info.Name);
                    result.Data.Add(new BattleTeamMemberInfo { CharId = p.Info.CharId, Score = mark.Mark });
                    result.Grade = Math.Max(result.Grade, mark.Grade);
                }
                info.Teams.Add(result);
            }
            int[] sums = info.Teams.Select(t => t.Data.Sum(m => m.Score)).ToArray();
            info.Teams[0].Top = (byte)(sums[0] >= sums[1] ? 1 : 2);
            info.Teams[1].Top = (byte)(sums[1] > sums[0] ? 1 : 2);
            DanceMarkInfo own = marks.Find(m => m.Name == player.Info.Name) ?? new DanceMarkInfo();
            info.Perfect = own.PerfectCount;
            info.Great = own.GreatCount;
            info.Good = own.GoodCount;
            info.Mss = own.MissCount;
            info.MaxCombo = own.MaxCombo;
            info.MaxPerfectCombo = own.MaxPerfectCombo;
            info.Coupon = (short)(player.Dance != null ? DanceMoney : 0);
            return info;
        }

        // The cross card's six cards after a song: the pool's goods in a random order; the card the dancer turns shows
        // the first, which is his.
        static readonly int[][] CardPool = { new[] { 61001, 2 }, new[] { 61002, 3 }, new[] { 61003, 1 }, new[] { 61004, 1 }, new[] { 61005, 1 }, new[] { 61006, 1 } };

        static List<ItemPrize> CardPrizes()
        {
            List<ItemPrize> prizes = new List<ItemPrize>();
            foreach (int[] row in CardPool.OrderBy(r => ActRandom.Next()))
            {
                prizes.Add(new ItemPrize { ItemId = row[0], Count = row[1] });
            }
            return prizes;
        }

        // The client's popularitylevel table, read once.
        static List<PopularityLevel> PopularityLevels()
        {
            return s_PopularityLevels ??= ReadTable(new PopularityLevelArray(), "popularitylevel").VPopularityLevel;
        }

        // One of the client's tables ("UnityWeb text" line, then the Thrift binary).
        static T ReadTable<T>(T table, string name) where T : Thrift.Protocol.TBase
        {
            byte[] bytes = File.ReadAllBytes(Path.Combine(UnityEngine.Application.streamingAssetsPath, "TxtData/" + name + "_txtpkg.bytes"));
            ClientThriftSerialize.DeSerialize(table, bytes[(Array.IndexOf(bytes, (byte)'\n') + 1)..]);
            return table;
        }

        // A dancer who leaves no longer holds up his room's or quick match's result.
        static void OnLeaveDance(Client client)
        {
            Player player = client.Player;
            if (player == null || player.Dance == null)
            {
                return;
            }
            CSQuickStartMsg song = player.Dance;
            player.Dance = null;
            player.DanceMarks = null;
            foreach (Room room in Rooms.ToArray())
            {
                if (room.State == RoomState.DANCE)
                {
                    FinishRoomDance(room);
                }
            }
            FinishQuickDance(song);
        }
    }
}
