// Stands in for the game server (part dance): a quick start of a song, the dance's steps (prepare,
// show, start), the judged inputs the client reports, and the result with experience and money, which
// brings a level-up when the level line is crossed. See Server.cs.
using System;
using System.Collections.Generic;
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
        public int DanceMark;
        public short DanceSyncs;
    }

    public partial class Server
    {
        /// <summary>Experience a level takes, money and experience a dance gives (the stand-in's own numbers).</summary>
        const int ExpPerLevel = 100;
        const int DanceExp = 60;
        const int DanceMoney = 20;
        /// <summary>The traditional mode's mark an input, by EInputResult (the client leaves that mode's marking to the server).</summary>
        static readonly int[] TraditionalPoints = { 0, 0, 300, 600, 1000, 1200 };

        // The song starts at once, with the player alone on the stage; the traditional modes get their arrows.
        static void OnCSQuickStartMsg(Client client, CSQuickStartMsg msg)
        {
            Player player = client.Player;
            if (player == null)
            {
                return;
            }
            player.Dance = msg;
            player.DanceResults = new int[6];
            player.DanceCombo = 0;
            player.DanceMaxCombo = 0;
            player.DanceMark = 0;
            player.DanceSyncs = 0;

            PartnerInfo self = new PartnerInfo();
            self.CharId = player.Info.CharId;
            self.Name = player.Info.Name;
            self.Sex = player.Info.Sex;
            self.HeadIconId = player.Info.HeadIconId;
            self.ModelId = player.Info.ModelId;
            self.AvatarInfos = new List<AvatarInfo>();
            self.Robot = false;

            SCStartPrepareDanceMsg prepare = new SCStartPrepareDanceMsg();
            prepare.Mode = msg.Mode;
            prepare.SongId = msg.SongId;
            prepare.SongLevel = msg.SongLevel;
            prepare.StageId = 4;
            prepare.LightId = 1;
            prepare.RandParam = Environment.TickCount;
            prepare.Partners = new List<PartnerInfo> { self };
            client.Send(prepare);

            if (msg.Mode == (byte)EDanceMode.DANCE_MODE_TRADITIONAL || msg.Mode == (byte)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
            {
                // One row of arrows an input (left, right, left-down, right-down), one more arrow a level.
                byte[] keys = { 0, 1, 3, 4 };
                SCGenerateTraditionalInputMsg inputs = new SCGenerateTraditionalInputMsg();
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
                client.Send(inputs);
            }
        }

        static void OnCSPrepareDanceFinishMsg(Client client, CSPrepareDanceFinishMsg msg)
        {
            client.Send(new SCBeginShowMsg());
        }

        static void OnCSShowFinishMsg(Client client, CSShowFinishMsg msg)
        {
            client.Send(new SCStartDanceMsg());
        }

        // The client reports each judged input; the result counts them.
        static void OnCSSyncDanceInfoMsg(Client client, CSSyncDanceInfoMsg msg)
        {
            Player player = client.Player;
            if (player == null || player.Dance == null)
            {
                return;
            }
            if (msg.TraditionalInput != null)
            {
                // Each report is answered with the mark so far, under the report's number.
                byte result = msg.TraditionalInput.Result;
                Count(player, result);
                player.DanceMark += result < TraditionalPoints.Length ? TraditionalPoints[result] : 0;
                DanceSyncMarkInfo mark = new DanceSyncMarkInfo();
                mark.CharId = player.Info.CharId;
                mark.Mark = player.DanceMark;
                mark.KeyResult = result;
                mark.Combos = (short)player.DanceCombo;
                mark.Index = player.DanceSyncs++;
                SCSyncMarkInfoMsg marks = new SCSyncMarkInfoMsg();
                marks.Marks = new List<DanceSyncMarkInfo> { mark };
                client.Send(marks);
            }
            if (msg.DynamicInput != null && msg.DynamicInput.InputInfoList != null)
            {
                foreach (DynamicInputInfo input in msg.DynamicInput.InputInfoList)
                {
                    Count(player, input.Result);
                }
            }
        }

        static void Count(Player player, byte result)
        {
            if (result >= player.DanceResults.Length)
            {
                return;
            }
            player.DanceResults[result]++;
            player.DanceCombo = result > (byte)EInputResult.EInputResult_Miss ? player.DanceCombo + 1 : 0;
            player.DanceMaxCombo = Math.Max(player.DanceMaxCombo, player.DanceCombo);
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
            mark.Grade = (byte)Grade(mark.PerfectCount, mark.MissCount, mark.PerfectCount + mark.GreatCount + mark.GoodCount + mark.MissCount);

            SCDanceMarkResultMsg result = new SCDanceMarkResultMsg();
            result.Marks = new List<DanceMarkInfo> { mark };
            result.Exp = DanceExp;
            result.Coupon = DanceMoney;
            result.TotalMark = mark.Mark;
            client.Send(result);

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
            player.Dance = null;
        }
    }
}
