// Stands in for the game server's activities: the activity notice, GM activities, feedback, card exchange, key
// activities and key codes, daily sign-in, lotteries, wishes, fruit slots, courses and action power. Answers are
// filled from the request and this run's state; the rows drawn are a random pick among the offered rows.
using System;
using System.Collections.Generic;
using ZenmeTec;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>Key codes used, key activity exchanges made, card exchanges made (by index).</summary>
        public List<string> ActCodesUsed = new List<string>();
        public Dictionary<int, int> ActKeyExchanged = new Dictionary<int, int>();
        public Dictionary<byte, short> ActCardExchanged = new Dictionary<byte, short>();
        /// <summary>The month's sign-in: a state a day (0 not, 1 signed, 2 renewed), the collective awards taken.</summary>
        public List<byte> ActSignIn;
        public List<int> ActSignInCollective = new List<int>();
        /// <summary>The main course the player is on (a basecourse MAIN row; -1 before the first, 0 when all are done or it is shelved).</summary>
        public int ActCourseId = -1;
        /// <summary>The courses held and not taken: given up, or the day's course offered (the first daily row, until he changes
        /// or takes it); and the day's course taken (0 none).</summary>
        public List<int> ActShelved;
        public int ActDailyId;
        /// <summary>The GM activities' counts: the day of the songs counted, songs danced that day, the most perfects in
        /// one song; the activities whose award was taken.</summary>
        public DateTime ActSongDay;
        public int ActSongsToday;
        public int ActBestPerfects;
        public List<short> ActGMTaken = new List<short>();
        /// <summary>Action power now, and whether the power reward of this hour was taken.</summary>
        public int ActPower = 30;
        public bool ActPowerRewardTaken;
        /// <summary>The player's wishes, made and achieved.</summary>
        public List<Wish> ActWishes = new List<Wish>();
        /// <summary>The fruit slot places drawn and not yet taken.</summary>
        public List<int> ActSlotDrawn = new List<int>();
        /// <summary>Constellation lottery draws by constellation (each lights the next star), and the stars swapped.</summary>
        public Dictionary<byte, int> ActConsDraws = new Dictionary<byte, int>();
        public List<int> ActConsSwapped = new List<int>();
    }

    public partial class Server
    {
        static readonly Random ActRandom = new Random();

        // Key codes and the items each gives (template id, count).
        static readonly Dictionary<string, int[]> ActCodes = new Dictionary<string, int[]>
        {
            { "WELCOME2026", new[] { 61001, 2, 61002, 2, 61007, 2 } },
            { "DANCE", new[] { 61001, 1 } },
            { "FRUIT", new[] { 61008, 3 } },
            { "EGGS", new[] { 61007, 1, 61010, 2 } },
        };

        // The operators' notice, GAME_ACTIVITY_NOTICE "version|title|content"; unset, there is none and the query gets no
        // answer, so the client hides the notice's tab and the lobby opens the day's sign-in.
        static void OnCSQueryActivityNoticeMsg(Client client, CSQueryActivityNoticeMsg msg)
        {
            string[] notice = (Environment.GetEnvironmentVariable("GAME_ACTIVITY_NOTICE") ?? "").Split('|');
            if (notice.Length < 3)
            {
                return;
            }
            SCActivityNoticeMsg answer = new SCActivityNoticeMsg();
            answer.Version = long.Parse(notice[0]);
            answer.Title = notice[1];
            answer.Content = notice[2];
            answer.Notices = new List<GameNotice>();
            client.Send(answer);
        }

        // The GM activities: id, name, text, goal, the item given; their progress counts this run's songs (Done: songs
        // danced today, or the most perfects in one song), and the award is taken once the goal is reached.
        static readonly object[][] ActGMActivities =
        {
            new object[] { (short)1, "Dance 3 songs", "Dance three songs today.", 3, 61001 },
            new object[] { (short)2, "Perfect streak", "Reach 50 perfects in one song.", 50, 61002 },
        };

        static int ActGMDone(Player player, short id)
        {
            return id == 1 ? (player.ActSongDay == DateTime.Today ? player.ActSongsToday : 0) : player.ActBestPerfects;
        }

        static void OnCSQueryGMActivityInfoMsg(Client client, CSQueryGMActivityInfoMsg msg)
        {
            if (RechargeActivity(client, msg)) return;
            SCGetGMActivityInfoMsg answer = new SCGetGMActivityInfoMsg();
            answer.GmActivityInfos = new List<GMActivityInfo>();
            foreach (object[] row in ActGMActivities)
            {
                answer.GmActivityInfos.Add(ActGMActivity(client.Player, row));
            }
            client.Send(answer);
        }

        // State 0: not done, 1: done (the award can be taken), 2: taken.
        static GMActivityInfo ActGMActivity(Player player, object[] row)
        {
            GMActivityInfo info = new GMActivityInfo();
            info.ActiviyId = (short)row[0];
            info.ActivityName = (string)row[1];
            info.Content = (string)row[2];
            info.Icon = string.Empty;
            int goal = (int)row[3];
            info.Param = new List<int> { goal };
            info.CompletedParam = new List<int> { Math.Min(goal, ActGMDone(player, info.ActiviyId)) };
            info.ParamDesc = new List<string> { "Done" };
            info.State = player.ActGMTaken.Contains(info.ActiviyId) ? 2 : info.CompletedParam[0] >= goal ? 1 : 0;
            info.Type = 1;
            ItemPrize prize = new ItemPrize();
            prize.ItemId = (int)row[4];
            prize.Count = 1;
            info.ItemPrizes = new List<ItemPrize> { prize };
            MoneyPrize money = new MoneyPrize();
            money.CurrencyType = 1;
            money.Count = 500;
            info.MoneyPrizes = new List<MoneyPrize> { money };
            return info;
        }

        // A done activity's award: its item and gold, once; the client closes the activities and waits for no answer.
        static void OnCSGetGMActivityPrizeMsg(Client client, CSGetGMActivityPrizeMsg msg)
        {
            object[] row = Array.Find(ActGMActivities, r => (short)r[0] == msg.ActivityId);
            GMActivityInfo info = row == null ? null : ActGMActivity(client.Player, row);
            if (info == null || info.State != 1)
            {
                return;
            }
            client.Player.ActGMTaken.Add(msg.ActivityId);
            client.Player.Info.Coupon += info.MoneyPrizes[0].Count;
            SendMoney(client);
            ActGiveItem(client, info.ItemPrizes[0].ItemId, info.ItemPrizes[0].Count);
        }

        static void OnCSSendFeedBackMsg(Client client, CSSendFeedBackMsg msg)
        {
            Console.WriteLine("feedback from " + (client.Player != null ? client.Player.Info.Name : "?") + ": " + msg.Content + " (" + msg.Mobile + ", " + msg.Email + ")");
            client.Send(new SCSendFeedBackResultMsg());
        }

        static void OnCSUseActiveCodeMsg(Client client, CSUseActiveCodeMsg msg)
        {
            SCActiveUseCodeResultMsg answer = new SCActiveUseCodeResultMsg();
            int[] items = null;
            string code = (msg.Code ?? string.Empty).Trim().ToUpperInvariant();
            answer.Result = client.Player != null && ActCodes.TryGetValue(code, out items) && !client.Player.ActCodesUsed.Contains(code);
            if (answer.Result)
            {
                client.Player.ActCodesUsed.Add(code);
                for (int i = 0; i + 1 < items.Length; i += 2)
                {
                    ActGiveItem(client, items[i], items[i + 1]);
                }
            }
            client.Send(answer);
        }

        /// <summary>Puts count of the item into the player's bag and tells the client.</summary>
        static void ActGiveItem(Client client, int templateId, int count)
        {
            BaseItemInfo stack = client.Player.Bag.Find(b => b.TemplateId == templateId);
            BaseItemInfo item = GiveItem(client.Player, templateId, count, -1);
            if (item == stack)
            {
                SCUpdateItemInfoMsg update = new SCUpdateItemInfoMsg();
                update.UpdateItems = new List<BaseItemInfo> { item };
                client.Send(update);
                return;
            }
            SCAddBagItemsMsg add = new SCAddBagItemsMsg();
            add.BaseItems = new List<BaseItemInfo> { item };
            client.Send(add);
        }

        /// <summary>Takes count of the item from the player's bag (false when there are not so many).</summary>
        static bool ActTakeItem(Client client, int templateId, int count)
        {
            BaseItemInfo item = client.Player.Bag.Find(b => b.TemplateId == templateId);
            if (item == null || item.Count < count)
            {
                return false;
            }
            TakeItem(client, item, count);
            return true;
        }

        // The card exchanges: index, name, the cards each costs (template id, count), the item it gives, times allowed.
        static readonly object[][] ActCardExchanges =
        {
            new object[] { (byte)1, "Two red cards", new[] { 61001, 2 }, 61003, (short)3 },
            new object[] { (byte)2, "Red and blue card", new[] { 61001, 1, 61002, 1 }, 61004, (short)0 },
        };

        static void OnCSGetCollectExchangeInfoMsg(Client client, CSGetCollectExchangeInfoMsg msg)
        {
            SCCollectExcharngeActivityInfoMsg answer = new SCCollectExcharngeActivityInfoMsg();
            answer.Activity = new CollectExchangeInfo();
            answer.Activity.PrizeList = new List<CardExchangePrizeInfo>();
            foreach (object[] row in ActCardExchanges)
            {
                CardExchangePrizeInfo info = new CardExchangePrizeInfo();
                info.Index = (byte)row[0];
                info.PrizeName = (string)row[1];
                info.Title = (string)row[1];
                info.Content = "Collect the cards and exchange them for the award.";
                info.CardList = new List<CardItemInfo>();
                int[] cards = (int[])row[2];
                for (int i = 0; i + 1 < cards.Length; i += 2)
                {
                    CardItemInfo card = new CardItemInfo();
                    card.ItemId = cards[i];
                    card.LimitCount = cards[i + 1];
                    info.CardList.Add(card);
                }
                ItemPrize prize = new ItemPrize();
                prize.ItemId = (int)row[3];
                prize.Count = 1;
                info.ItemPrizes = new List<ItemPrize> { prize };
                info.NumberPrizes = new List<NumberPrize>();
                short done;
                client.Player.ActCardExchanged.TryGetValue(info.Index, out done);
                info.ExchangedCount = done;
                info.ExchangeTotalCount = (short)row[4];
                answer.Activity.PrizeList.Add(info);
            }
            client.Send(answer);
        }

        // The activity card exchange: the exchange message without an activity id (Shop.cs hands it on).
        static void ActivityCardExchange(Client client, CSGetCollectExchangePrizeMsg msg)
        {
            SCGetCollectExchangePrizeResultMsg answer = new SCGetCollectExchangePrizeResultMsg();
            answer.Index = msg.Index;
            object[] row = Array.Find(ActCardExchanges, r => (byte)r[0] == msg.Index);
            short done;
            client.Player.ActCardExchanged.TryGetValue(msg.Index, out done);
            int[] cards = row != null ? (int[])row[2] : new int[0];
            bool enough = row != null && msg.Count > 0 && ((short)row[4] == 0 || done + msg.Count <= (short)row[4]);
            for (int i = 0; enough && i + 1 < cards.Length; i += 2)
            {
                BaseItemInfo have = client.Player.Bag.Find(b => b.TemplateId == cards[i]);
                enough = have != null && have.Count >= cards[i + 1] * msg.Count;
            }
            answer.Result = enough;
            if (enough)
            {
                for (int i = 0; i + 1 < cards.Length; i += 2)
                {
                    ActTakeItem(client, cards[i], cards[i + 1] * msg.Count);
                }
                ActGiveItem(client, (int)row[3], msg.Count);
                done += msg.Count;
                client.Player.ActCardExchanged[msg.Index] = done;
            }
            answer.ExchangedCount = done;
            answer.ExchangeTotalCount = row != null ? (short)row[4] : (short)0;
            client.Send(answer);
        }

        // The key activities: id, name, the item given, its price in gold, times allowed.
        static readonly object[][] ActKeyActivities =
        {
            new object[] { 1, "Golden key", 61005, 200, 5 },
            new object[] { 2, "Silver key", 61006, 100, 10 },
        };

        static void OnCSGetKeyActiveMsg(Client client, CSGetKeyActiveMsg msg)
        {
            SCGetKeyActiveMsg answer = new SCGetKeyActiveMsg();
            answer.ActiveKeyList = new List<ActiveKeyData>();
            foreach (object[] row in ActKeyActivities)
            {
                ActiveKeyData data = new ActiveKeyData();
                data.ActiviyId = (int)row[0];
                data.ActivityName = (string)row[1];
                data.Content = "Buy the " + ((string)row[1]).ToLowerInvariant() + " with gold; it opens a gift box.";
                data.ItemPrize = new ItemPrize();
                data.ItemPrize.ItemId = (int)row[2];
                data.ItemPrize.Count = 1;
                data.MoneyCost = new MoneyPrize();
                data.MoneyCost.CurrencyType = 1;
                data.MoneyCost.Count = (int)row[3];
                int done;
                client.Player.ActKeyExchanged.TryGetValue(data.ActiviyId, out done);
                data.NumberMax = (int)row[4];
                data.NumberRemain = done;
                answer.ActiveKeyList.Add(data);
            }
            client.Send(answer);
        }

        static void OnCSExchangeActivityKeyMsg(Client client, CSExchangeActivityKeyMsg msg)
        {
            object[] row = Array.Find(ActKeyActivities, r => (int)r[0] == msg.Id);
            if (row == null || msg.Count < 1)
            {
                return;
            }
            int cost = (int)row[3] * msg.Count;
            if (client.Player.Info.Coupon < cost)
            {
                ActSendTip(client, MESSAGE_ID.NO_MONEY);
                return;
            }
            client.Player.Info.Coupon -= cost;
            SendMoney(client);
            ActGiveItem(client, (int)row[2], msg.Count);
            int done;
            client.Player.ActKeyExchanged.TryGetValue(msg.Id, out done);
            client.Player.ActKeyExchanged[msg.Id] = done + msg.Count;
            OnCSGetKeyActiveMsg(client, new CSGetKeyActiveMsg());
        }

        /// <summary>A tip the client shows from its message table (system tips are the messages from 1000 on).</summary>
        static void ActSendTip(Client client, MESSAGE_ID id, params string[] argv)
        {
            SCSystemInfoMsg tip = new SCSystemInfoMsg();
            tip.TipId = (short)((int)id - 1000);
            tip.Argv = new List<string>(argv);
            client.Send(tip);
        }

        // The month's sign-in began yesterday: day 1 can be renewed (for bound diamonds), day 2 is today.
        const int ActSignInDays = 7;
        static readonly int[] ActSignInCollectiveDays = { 2, 5 };

        // A day's award: every third day a red card, every other day bound diamonds, else gold.
        static int ActSignInAwardType(int day)
        {
            return day % 3 == 0 ? (int)ActiveSignAwardType.ITEM : day % 2 == 0 ? (int)ActiveSignAwardType.BIND_DIAMOND : (int)ActiveSignAwardType.NORMAL;
        }

        static int ActSignInAwardCount(int day)
        {
            return day % 3 == 0 ? 1 : day % 2 == 0 ? 10 * day : 100 * day;
        }

        static int ActSignInFirstDay()
        {
            return (int)(new DateTimeOffset(DateTime.Today.AddDays(-1)).ToUnixTimeSeconds());
        }

        // A sign-in award's VIP extras, one for each VIP level of the viplevel table: the award again, once more a level.
        static List<VipSignAward> ActSignInVipAwards(int type, int itemId, int count)
        {
            List<VipSignAward> awards = new List<VipSignAward>();
            foreach (VIPLevel level in ReadTable(new VIPLevelArray(), "viplevel").VVIPLevel)
            {
                VipSignAward award = new VipSignAward();
                award.StartLevel = award.EndLevel = level.Level;
                award.MaleAwardType = award.FemaleAwardType = type;
                award.MaleAwardItemId = award.FemaleAwardItemId = itemId;
                award.MaleAwardItemAmount = award.FemaleAwardItemAmount = count * level.Level;
                awards.Add(award);
            }
            return awards;
        }

        static void OnCSSignInAwardsMsg(Client client, CSSignInAwardsMsg msg)
        {
            SCSignInAwardsMsg awards = new SCSignInAwardsMsg();
            awards.CommonAwards = new List<ConmmonSignInAward>();
            for (int day = 1; day <= ActSignInDays; day++)
            {
                ConmmonSignInAward award = new ConmmonSignInAward();
                award.DayIndex = day;
                int type = ActSignInAwardType(day);
                award.MaleAwardType = award.FemaleAwardType = type;
                award.MaleAwardItemId = award.FemaleAwardItemId = type == (int)ActiveSignAwardType.ITEM ? 61001 : 0;
                award.MaleAwardItemAmount = award.FemaleAwardItemAmount = ActSignInAwardCount(day);
                award.VipAward = ActSignInVipAwards(type, award.MaleAwardItemId, award.MaleAwardItemAmount);
                awards.CommonAwards.Add(award);
            }
            awards.CollectiveAwards = new List<CollectiveSignInAward>();
            foreach (int days in ActSignInCollectiveDays)
            {
                CollectiveSignInAward award = new CollectiveSignInAward();
                award.DayAmount = days;
                award.MaleAwardType = award.FemaleAwardType = (int)ActiveSignAwardType.BIND_DIAMOND;
                award.MaleAwardItemAmount = award.FemaleAwardItemAmount = 10 * days;
                award.VipAward = ActSignInVipAwards(award.MaleAwardType, 0, award.MaleAwardItemAmount);
                awards.CollectiveAwards.Add(award);
            }
            client.Send(awards);
            // at login the server also tells the player's action power and the power reward of this hour
            ActSendPower(client);
            if (!client.Player.ActPowerRewardTaken)
            {
                SCHasPowerRewardMsg reward = new SCHasPowerRewardMsg();
                reward.ThisRewardEndTime = new DateTimeOffset(DateTime.Now.AddHours(1)).ToUnixTimeMilliseconds();
                client.Send(reward);
            }
        }

        // The sign-in state goes with the user info at login (and the month begins for a player who has none).
        static void ActSendSignInState(Client client)
        {
            client.Player.ActSignIn ??= new List<byte>(new byte[ActSignInDays]);
            SCSignInStateMsg state = new SCSignInStateMsg();
            state.FirstDayTimestamp = ActSignInFirstDay();
            state.DailyState = new List<byte>(client.Player.ActSignIn);
            state.CollectiveState = new List<int>(client.Player.ActSignInCollective);
            client.Send(state);
        }

        static void OnCSSignInMsg(Client client, CSSignInMsg msg)
        {
            SCSignInResultMsg answer = new SCSignInResultMsg();
            answer.DayIndex = msg.DayIndex;
            List<byte> days = client.Player.ActSignIn;
            int today = 1;
            answer.Successful = days != null && msg.DayIndex < days.Count && msg.DayIndex <= today && days[msg.DayIndex] == 0;
            int pay = 0;
            if (answer.Successful && msg.DayIndex < today)
            {
                // renewing a past day costs bound diamonds: 10 for the first renewal, 20 for the second, 30 after (renewsign)
                pay = 10 * Math.Min(3, 1 + days.FindAll(d => d == 2).Count);
                if (client.Player.Info.FreeIb < pay)
                {
                    answer.Successful = false;
                    ActSendTip(client, MESSAGE_ID.NO_MONEY);
                }
            }
            if (answer.Successful)
            {
                days[msg.DayIndex] = (byte)(msg.DayIndex < today ? 2 : 1);
                client.Player.Info.FreeIb -= pay;
                int day = msg.DayIndex + 1;
                int type = ActSignInAwardType(day);
                if (type == (int)ActiveSignAwardType.ITEM)
                {
                    ActGiveItem(client, 61001, ActSignInAwardCount(day));
                }
                else if (type == (int)ActiveSignAwardType.BIND_DIAMOND)
                {
                    client.Player.Info.FreeIb += ActSignInAwardCount(day);
                }
                else
                {
                    client.Player.Info.Coupon += ActSignInAwardCount(day);
                }
                int signed = days.FindAll(d => d != 0).Count;
                foreach (int collective in ActSignInCollectiveDays)
                {
                    if (signed >= collective && client.Player.ActSignInCollective.Count < Array.IndexOf(ActSignInCollectiveDays, collective) + 1)
                    {
                        client.Player.ActSignInCollective.Add(1);
                        client.Player.Info.FreeIb += 10 * collective;
                    }
                }
                SendMoney(client);
            }
            client.Send(answer);
        }

        // The courses are the shipped basecourse rows: a row's counters (VCountGlobalGroup: the player's 32-bit counters,
        // CountType 2, or his guild's, 10) and its CompleteLimit (limit rows: the player's level) say when it is complete;
        // its award is its func group (AwardMaleFunction/AwardFemaleFunction: gold, diamonds, bound diamonds, items).
        const int ActUserCounter = 2;
        static List<BaseCourse> s_Courses;
        static List<FuncDataGroup> s_CourseFuncs;
        static List<LimitDataGroup> s_CourseLimits;

        static List<BaseCourse> CourseRows()
        {
            return s_Courses ??= ReadTable(new BaseCourseArray(), "basecourse").VBaseCourse ?? new List<BaseCourse>();
        }

        static BaseCourse CourseRow(int id)
        {
            return CourseRows().Find(r => r.CourseID == id);
        }

        /// <summary>The award of the course for a player of that sex, as the client shows it.</summary>
        static void CoursePrizes(BaseCourse row, byte sex, out List<NumberPrize> money, out List<ItemPrize> items)
        {
            FuncPrizes(sex == 0 ? row.AwardMaleFunction : row.AwardFemaleFunction, out money, out items);
        }

        /// <summary>What a func group gives (courses' awards, gift boxes, popularity prizes): gold, diamonds, bound diamonds, items.</summary>
        static void FuncPrizes(int funcId, out List<NumberPrize> money, out List<ItemPrize> items)
        {
            s_CourseFuncs ??= ReadTable(new FuncDataGroupArray(), "func").VFuncDataGroup ?? new List<FuncDataGroup>();
            FuncDataGroup group = s_CourseFuncs.Find(g => g.FuncId == funcId);
            money = new List<NumberPrize>();
            items = new List<ItemPrize>();
            foreach (FuncData func in group != null && group.VFuncData != null ? group.VFuncData : new List<FuncData>())
            {
                List<FuncParam> p = func.VParam ?? new List<FuncParam>();
                if (p.Count == 0)
                {
                    continue;
                }
                switch ((FUNC_EXEC)func.FuncID)
                {
                    case FUNC_EXEC.HANDLE_FUNC_EXEC_GOLD:
                        money.Add(new NumberPrize { Numbertype = NumberType.COUPON, Count = p[0].NParam });
                        break;
                    case FUNC_EXEC.HANDLE_FUNC_EXEC_DIAMOND:
                        money.Add(new NumberPrize { Numbertype = NumberType.IB, Count = p[0].NParam });
                        break;
                    case FUNC_EXEC.HANDLE_FUNC_EXEC_BIND_DIAMOND:
                        money.Add(new NumberPrize { Numbertype = NumberType.FREE_IB, Count = p[0].NParam });
                        break;
                    case FUNC_EXEC.HANDLE_FUNC_EXEC_ITEM:
                        items.Add(new ItemPrize { ItemId = p[0].NParam, Count = p.Count > 1 ? p[1].NParam : 1 });
                        break;
                }
            }
        }

        /// <summary>Gives the player the course's award.</summary>
        static void GiveCoursePrizes(Client client, BaseCourse row)
        {
            CoursePrizes(row, client.Player.Info.Sex, out List<NumberPrize> money, out List<ItemPrize> items);
            GivePrizes(client, money, items);
        }

        static void GivePrizes(Client client, List<NumberPrize> money, List<ItemPrize> items)
        {
            SCUserInfoMsg info = client.Player.Info;
            foreach (NumberPrize prize in money)
            {
                info.Coupon += prize.Numbertype == NumberType.COUPON ? prize.Count : 0;
                info.RechargeIb += prize.Numbertype == NumberType.IB ? prize.Count : 0;
                info.FreeIb += prize.Numbertype == NumberType.FREE_IB ? prize.Count : 0;
            }
            SendMoney(client);
            foreach (ItemPrize prize in items)
            {
                ActGiveItem(client, prize.ItemId, prize.Count);
            }
        }

        /// <summary>The progress of a main course: its counters, then its level limit; done when each is reached.</summary>
        static List<CourseTaskProcess> ActCourseProcess(Player player, BaseCourse row, out bool done)
        {
            done = true;
            List<CourseTaskProcess> list = new List<CourseTaskProcess>();
            List<int> counters = player.Info.IntCounterList ?? new List<int>();
            foreach (CountGlobalGroup count in row.VCountGlobalGroup ?? new List<CountGlobalGroup>())
            {
                int have = count.CountType == ActUserCounter && count.CountID < counters.Count ? counters[count.CountID] : 0;
                list.Add(new CourseTaskProcess { MessageId = count.MessageID, MaxIntCount = count.CountMax, IntCount = Math.Min(have, count.CountMax) });
                done &= have >= count.CountMax;
            }
            s_CourseLimits ??= ReadTable(new LimitDataGroupArray(), "limit").VLimitDataGroup ?? new List<LimitDataGroup>();
            LimitDataGroup limit = s_CourseLimits.Find(g => g.LimitId == row.CompleteLimit);
            foreach (LimitData need in limit != null && limit.VLimitData != null ? limit.VLimitData : new List<LimitData>())
            {
                if (need.LimitId == (int)LIMIT_EXEC.HANDLE_LIMIT_EXEC_PLAYER_LEVEL)
                {
                    int level = need.VParam[0].NParam;
                    list.Add(new CourseTaskProcess { MessageId = need.MessageID, MaxIntCount = level, IntCount = Math.Min(player.Info.Level, level) });
                    done &= HandleTarget.LimitOperatorValue(need.Operator, player.Info.Level, level);
                }
            }
            return list;
        }

        static CourseTaskData ActCourseData(Player player, BaseCourse row, bool current)
        {
            CourseTaskData data = new CourseTaskData();
            data.CourseId = row.CourseID;
            data.CouterProcessList = ActCourseProcess(player, row, out bool done);
            data.State = !current ? CourseTaskState.NotActive : done ? CourseTaskState.Complete : CourseTaskState.Active;
            data.OtherProcessList = new List<CourseTaskProcess>();
            CoursePrizes(row, player.Info.Sex, out List<NumberPrize> money, out List<ItemPrize> items);
            data.NumberPrizeList = money;
            data.ItemPrizeList = items;
            return data;
        }

        /// <summary>The player's main course now (the first main row without a previous one before he began), or null.</summary>
        static BaseCourse ActCurrentCourse(Player player)
        {
            if (player.ActCourseId < 0)
            {
                BaseCourse first = CourseRows().Find(r => r.CourseType == ECourseType.MAIN && r.PreviousCourseID == 0);
                player.ActCourseId = first != null ? first.CourseID : 0;
            }
            return CourseRow(player.ActCourseId);
        }

        /// <summary>The player's shelf, holding the first daily row when first asked for.</summary>
        static List<int> ActShelf(Player player)
        {
            BaseCourse daily = CourseRows().Find(r => r.CourseType == ECourseType.DAILY);
            return player.ActShelved ??= daily != null ? new List<int> { daily.CourseID } : new List<int>();
        }

        static void OnCSSyncCourseTaskProcessMsg(Client client, CSSyncCourseTaskProcessMsg msg)
        {
            Player player = client.Player;
            SCSyncCourseTaskProcessMsg answer = new SCSyncCourseTaskProcessMsg();
            answer.CourseTaskList = new List<CourseTaskData>();
            foreach (BaseCourse taken in new[] { ActCurrentCourse(player), CourseRow(player.ActDailyId) })
            {
                if (taken != null)
                {
                    answer.CourseTaskList.Add(ActCourseData(player, taken, true));
                }
            }
            answer.ShelveCourseIdList = ActShelf(player).ConvertAll(id => ActCourseData(player, CourseRow(id), false));
            client.Send(answer);
        }

        // Giving up the main course or the day's course taken shelves it, while the shelf has room (CourseCfg.SecondaryShelveMax).
        static void OnCSShelveCourseTaskMsg(Client client, CSShelveCourseTaskMsg msg)
        {
            Player player = client.Player;
            BaseCourse main = ActCurrentCourse(player);
            bool isMain = main != null && main.CourseID == msg.CourseId;
            bool result = (isMain || (msg.CourseId != 0 && player.ActDailyId == msg.CourseId)) && ActShelf(player).Count < ActCourseCfg().SecondaryShelveMax;
            if (result)
            {
                player.ActCourseId = isMain ? 0 : player.ActCourseId;
                player.ActDailyId = isMain ? player.ActDailyId : 0;
                player.ActShelved.Add(msg.CourseId);
            }
            client.Send(new SCShelveCourseTaskResultMsg { CourseId = msg.CourseId, Result = result });
            OnCSSyncCourseTaskProcessMsg(client, new CSSyncCourseTaskProcessMsg());
        }

        // Taking a shelved course again makes it the main course or the day's course, if the player has none of its kind.
        static void OnCSActiveCourseTaskMsg(Client client, CSActiveCourseTaskMsg msg)
        {
            Player player = client.Player;
            BaseCourse row = ActShelf(player).Contains(msg.CourseId) ? CourseRow(msg.CourseId) : null;
            bool main = row != null && row.CourseType == ECourseType.MAIN && ActCurrentCourse(player) == null;
            bool daily = row != null && row.CourseType == ECourseType.DAILY && player.ActDailyId == 0;
            if (main || daily)
            {
                player.ActShelved.Remove(msg.CourseId);
                player.ActCourseId = main ? msg.CourseId : player.ActCourseId;
                player.ActDailyId = daily ? msg.CourseId : player.ActDailyId;
            }
            OnCSSyncCourseTaskProcessMsg(client, new CSSyncCourseTaskProcessMsg());
            client.Send(new SCActiveCourseTaskResultMsg { Result = main || daily });
        }

        // Changing the day's course (held or taken) for the next daily row costs gold by the player's level
        // (CourseCfg.DailyRenovateCheckLvl, as the client tells it).
        static void OnCSRefreshDailyCourseTaskMsg(Client client, CSRefreshDailyCourseTaskMsg msg)
        {
            Player player = client.Player;
            List<BaseCourse> dailies = CourseRows().FindAll(r => r.CourseType == ECourseType.DAILY);
            int at = dailies.FindIndex(r => r.CourseID == msg.CourseId);
            List<int> costs = ActCourseCfg().DailyRenovateCheckLvl ?? new List<int>();
            int cost = player.Info.Level >= 1 && player.Info.Level <= costs.Count ? costs[player.Info.Level - 1] : 0;
            bool held = at >= 0 && dailies.Count > 1 && (ActShelf(player).Contains(msg.CourseId) || player.ActDailyId == msg.CourseId);
            if (held && player.Info.Coupon < cost)
            {
                ActSendTip(client, MESSAGE_ID.NO_MONEY);
            }
            bool result = held && player.Info.Coupon >= cost;
            if (result)
            {
                int next = dailies[(at + 1) % dailies.Count].CourseID;
                player.Info.Coupon -= cost;
                SendMoney(client);
                player.ActDailyId = player.ActDailyId == msg.CourseId ? next : player.ActDailyId;
                player.ActShelved = player.ActShelved.ConvertAll(id => id == msg.CourseId ? next : id);
            }
            client.Send(new SCRefreshDailyCourseTaskResultMsg { OldCourseId = msg.CourseId, Result = result });
            OnCSSyncCourseTaskProcessMsg(client, new CSSyncCourseTaskProcessMsg());
        }

        static CourseCfg ActCourseCfg()
        {
            return ReadTable(new BaseCfg(), "basecfg").CourseCfg ?? new CourseCfg();
        }

        static void OnCSQueryNextCourseMsg(Client client, CSQueryNextCourseMsg msg)
        {
            BaseCourse row = CourseRow(msg.CurCourseId);
            BaseCourse next = row != null && row.NextCourseIDGroup != null && row.NextCourseIDGroup.Count > 0 ? CourseRow(row.NextCourseIDGroup[0]) : null;
            if (next == null)
            {
                return;
            }
            SCNextCourseMsg answer = new SCNextCourseMsg();
            answer.CurCourseId = msg.CurCourseId;
            answer.NextCourseTaskData = ActCourseData(client.Player, next, false);
            client.Send(answer);
        }

        // Completing the current course, once it is complete, gives its award and the next main course.
        static void OnCSCompleteCourseTaskMsg(Client client, CSCompleteCourseTaskMsg msg)
        {
            Player player = client.Player;
            BaseCourse row = ActCurrentCourse(player);
            SCCompleteCourseTaskResultMsg answer = new SCCompleteCourseTaskResultMsg();
            answer.CourseId = msg.CourseId;
            answer.Result = row != null && row.CourseID == msg.CourseId && ActCourseData(player, row, true).State == CourseTaskState.Complete;
            if (answer.Result)
            {
                GiveCoursePrizes(client, row);
            }
            client.Send(answer);
            if (answer.Result)
            {
                player.ActCourseId = row.NextCourseIDGroup != null && row.NextCourseIDGroup.Count > 0 ? row.NextCourseIDGroup[0] : 0;
                BaseCourse next = CourseRow(player.ActCourseId);
                if (next != null)
                {
                    SCAcceptCourseTaskMsg accept = new SCAcceptCourseTaskMsg();
                    accept.AcceptCourse = ActCourseData(player, next, true);
                    client.Send(accept);
                }
            }
        }

        // A song the player finished (the dance part's result; marks: each dancer of the song). It counts for the GM
        // activities, and one on each of the player's counters that a main course row counts at a song's end (CourseScene
        // Gameover): any song, or for a room course (CourseStyle Room) a song in a room with a friend among its dancers.
        // The guild part counts the guild courses; the current course's progress goes to the client.
        static void ActSongDanced(Client client, List<DanceMarkInfo> marks)
        {
            Player player = client.Player;
            int[] before = Array.ConvertAll(ActGMActivities, row => ActGMDone(player, (short)row[0]));
            if (player.ActSongDay != DateTime.Today)
            {
                player.ActSongDay = DateTime.Today;
                player.ActSongsToday = 0;
            }
            player.ActSongsToday++;
            player.ActBestPerfects = Math.Max(player.ActBestPerfects, player.DanceMarks.PerfectCount);
            // A GM activity that this song brings to its goal marks the activities' tab (the client's SCActivityUpdateMsg).
            for (int i = 0; i < ActGMActivities.Length; i++)
            {
                int goal = (int)ActGMActivities[i][3];
                if (before[i] < goal && ActGMDone(player, (short)ActGMActivities[i][0]) >= goal)
                {
                    client.Send(new SCActivityUpdateMsg { TypeList = new List<GMActivityType> { GMActivityType.DANCECOMPETION } });
                    break;
                }
            }

            List<Player> partners = marks.ConvertAll(m => FindPlayer(m.Name)).FindAll(p => p != null && p != player);
            bool withFriend = player.Room != null && partners.Exists(p => AreFriends(player, p));
            List<int> counters = player.Info.IntCounterList ?? (player.Info.IntCounterList = new List<int>());
            CountSong(CourseRows().FindAll(row => row.CourseType == ECourseType.MAIN && row.CourseScene == ECourseScene.Gameover
                && (row.CourseStyle != EDailyCourseType.Room || withFriend)), ActUserCounter, counters);
            client.Send(new SCUpdateCharPropertyMsg { IntCounterList = new List<int>(counters) });
            GuildSongDanced(player, partners);
            OnCSSyncCourseTaskProcessMsg(client, new CSSyncCourseTaskProcessMsg());
        }

        /// <summary>A song on the counters (of that type) that the course rows count, one each however many rows count it.</summary>
        static void CountSong(List<BaseCourse> rows, int counterType, List<int> counters)
        {
            List<int> counted = new List<int>();
            foreach (BaseCourse row in rows)
            {
                foreach (CountGlobalGroup count in row.VCountGlobalGroup ?? new List<CountGlobalGroup>())
                {
                    if (count.CountType == counterType && !counted.Contains(count.CountID))
                    {
                        counted.Add(count.CountID);
                        AddCounter(counters, count.CountID, 1);
                    }
                }
            }
        }

        // Buying action power: the buys of the day are the user's day counter 0 (basecfg ActionPowerCfg.BuyTimesEverydayCounter);
        // the n-th buy costs 20, 40, 80 diamonds (actionpowermarketinfo) for 10 power.
        static readonly int[] ActPowerPrices = { 20, 40, 80 };

        static void ActSendPower(Client client)
        {
            SCPeriodAddPowerResultMsg power = new SCPeriodAddPowerResultMsg();
            power.Increment = client.Player.ActPower;
            client.Send(power);
        }

        static void OnCSBuyPowerMsg(Client client, CSBuyPowerMsg msg)
        {
            SCUserInfoMsg info = client.Player.Info;
            if (info.ByteDayLoopCounterList == null)
            {
                info.ByteDayLoopCounterList = new List<short>();
            }
            if (info.ByteDayLoopCounterList.Count == 0)
            {
                info.ByteDayLoopCounterList.Add(0);
            }
            int bought = info.ByteDayLoopCounterList[0];
            if (bought >= ActPowerPrices.Length)
            {
                return;
            }
            if (info.RechargeIb < ActPowerPrices[bought])
            {
                client.Send(new SCDiamondNotEnoughForPowerMsg());
                return;
            }
            info.RechargeIb -= ActPowerPrices[bought];
            info.ByteDayLoopCounterList[0] = (short)(bought + 1);
            SCUpdateCharPropertyMsg update = new SCUpdateCharPropertyMsg();
            update.RechargeIb = info.RechargeIb;
            update.ByteDayLoopCounterList = new List<short>(info.ByteDayLoopCounterList);
            client.Send(update);
            client.Player.ActPower += 10;
            ActSendPower(client);
        }

        static void OnCSTakePowerRewradMsg(Client client, CSTakePowerRewradMsg msg)
        {
            if (client.Player.ActPowerRewardTaken)
            {
                return;
            }
            client.Player.ActPowerRewardTaken = true;
            client.Player.ActPower += 20;
            ActSendPower(client);
            SCTakePowerRewardResultMsg answer = new SCTakePowerRewardResultMsg();
            answer.RewardValue = 20;
            answer.NextRewardStartTime = new DateTimeOffset(DateTime.Today.AddDays(1).AddHours(12)).ToUnixTimeMilliseconds();
            answer.NextRewardEndTime = new DateTimeOffset(DateTime.Today.AddDays(1).AddHours(14)).ToUnixTimeMilliseconds();
            client.Send(answer);
        }

        static void OnCSGetFreeLotteryCountMsg(Client client, CSGetFreeLotteryCountMsg msg)
        {
            SCGetFreeLotteryCountMsg answer = new SCGetFreeLotteryCountMsg();
            answer.ItemId = msg.ItemId;
            answer.Count = 0;
            client.Send(answer);
        }

        // The egg lotteries (the lottery rows of the eggs): a draw breaks eggs of the row's item and gives rows of its pool (the
        // man's or the woman's), picked at random by the rows' rates.
        static void OnCSLotteryMsg(Client client, CSLotteryMsg msg)
        {
            SCLotteryResultMsg answer = new SCLotteryResultMsg();
            answer.ItemList = new List<ConstellationLotteryItem>();
            LotteryData lottery = ReadTable(new LotteryDataArray(), "lottery").VLotteryData.Find(r => r.ID == msg.LotteryId);
            if (lottery != null && msg.LotteryCount > 0 && ActTakeItem(client, lottery.ItemID, msg.LotteryCount))
            {
                List<LotteryPool> pool = client.Player.Info.Sex == 0 ? lottery.VLotteryPoolMale : lottery.VLotteryPoolFemale;
                int[][] rows = pool.ConvertAll(p => new[] { p.ItemID, p.Number, p.Rare, p.Rate }).ToArray();
                for (int i = 0; i < msg.LotteryCount; i++)
                {
                    int[] row = ActDraw(rows);
                    ConstellationLotteryItem item = new ConstellationLotteryItem();
                    item.ItemId = row[0];
                    item.Count = row[1];
                    item.Rare = row[2];
                    item.Rate = row[3];
                    answer.ItemList.Add(item);
                    ActGiveItem(client, row[0], row[1]);
                }
            }
            client.Send(answer);
        }

        // Wishes: a wish lists mall goods at their price; achieving one buys them for the wisher.
        static long actNextWish = 1;

        static void OnCSQueryWishMsg(Client client, CSQueryWishMsg msg)
        {
            SCWishListMsg answer = new SCWishListMsg();
            answer.CharId = msg.CharId;
            answer.Type = msg.Type;
            answer.Wishes = new List<Wish>();
            Player owner = FindPlayer(msg.CharId);
            if (owner != null && msg.Type != WishType.DONATE)
            {
                answer.Wishes = owner.ActWishes.FindAll(w => w.isOver == (msg.Type == WishType.OVERED));
            }
            client.Send(answer);
        }

        static void OnCSMakeWishMsg(Client client, CSMakeWishMsg msg)
        {
            Wish wish = new Wish();
            wish.WishId = actNextWish++;
            wish.CreateTime = (int)DateTimeOffset.Now.ToUnixTimeSeconds();
            wish.Items = new List<SimpleMallItem>();
            foreach (BuyItemInfo buy in msg.Items)
            {
                Goods g = FindGoods(buy.ItemId);
                if (g == null)
                {
                    continue;
                }
                EShopBuyTime time = buy.ValidTimeType == (byte)EShopBuyTime.Forever || !g.Item.HaveCurrencyType(EShopBuyTime.Seven) ? EShopBuyTime.Forever : EShopBuyTime.Seven;
                SimpleMallItem item = new SimpleMallItem();
                item.ItemId = buy.ItemId;
                item.Count = Math.Max(1, buy.Count);
                item.ValidTimeType = (byte)time;
                item.CurrencyType = (byte)g.Item.GetCurrencyType(time);
                item.Price = g.Item.GetPrice(time);
                wish.Items.Add(item);
            }
            client.Player.ActWishes.Add(wish);
            client.Send(new SCMakeWishOkMsg { Wish = wish });
        }

        static void OnCSDelWishMsg(Client client, CSDelWishMsg msg)
        {
            client.Player.ActWishes.RemoveAll(w => w.WishId == msg.WishId);
            client.Send(new SCDelWishOkMsg { WishId = msg.WishId });
        }

        // Asking a friend to help with one's open wish: the asker is told, the friend gets a REQUEST_WISH mail from him.
        static void OnCSRequestHelpWishMsg(Client client, CSRequestHelpWishMsg msg)
        {
            Player friend = FindPlayer(msg.CharId);
            if (friend == null || !client.Player.ActWishes.Exists(w => w.WishId == msg.WishId && !w.isOver))
            {
                return;
            }
            string name = client.Player.Info.Name;
            PostMail(friend, MailType.REQUEST_WISH, name, "A wish", name + " asks you to make a wish come true: see the wishes on " + name + "'s card.", null);
            ActSendTip(client, MESSAGE_ID.SEND_HELP_WISH_TO_OTHER, friend.Info.Name);
        }

        // The achiever pays the wish's goods at the wish's prices; they go to the wisher's bag.
        static void OnCSOverWishMsg(Client client, CSOverWishMsg msg)
        {
            Player owner = FindPlayer(msg.CharId);
            Wish wish = owner == null ? null : owner.ActWishes.Find(w => w.WishId == msg.WishId && !w.isOver);
            if (wish == null)
            {
                return;
            }
            SCUserInfoMsg self = client.Player.Info;
            int[] cost = new int[4];
            wish.Items.ForEach(i => cost[i.CurrencyType] += i.Price * i.Count);
            if (cost[0] > self.RechargeIb || cost[1] > self.Coupon || cost[3] > self.Point)
            {
                client.Send(new SCOperResultMsg { OperType = ResultOperType.BUY_ITEM_FAILED, Result = 0, LangId = (short)(MESSAGE_ID.NO_MONEY - 1000) });
                return;
            }
            self.RechargeIb -= cost[0];
            self.Coupon -= cost[1];
            self.Point -= cost[3];
            SendMoney(client);
            List<BaseItemInfo> given = wish.Items.ConvertAll(i => GiveItem(owner, i.ItemId, i.Count, ValidTimeFor((EShopBuyTime)i.ValidTimeType)));
            wish.isOver = true;
            wish.OverCharId = self.CharId;
            wish.OverCharName = self.Name;
            wish.OverSex = self.Sex;
            wish.OverHeadIconId = "";
            wish.OverTime = (int)DateTimeOffset.Now.ToUnixTimeSeconds();
            client.Send(new SCOverWishOkMsg { WishId = wish.WishId });
            Client wisher = Online(owner.Info.CharId);
            if (wisher != null)
            {
                wisher.Send(new SCAddBagItemsMsg { BaseItems = given });
            }
        }

        // Fruit slots (basefruitslots row 1, token 61008): a spin takes a token and lands on a place of the wheel, picked
        // by the places' rates: place, man's item, woman's item, count, rate. Places 0 and 6 are the diamond pools.
        static readonly int[][] ActSlotPlaces =
        {
            new[] { 0, 0, 0, 10, 2 }, new[] { 1, 61001, 61002, 1, 15 }, new[] { 2, 61003, 61003, 1, 10 },
            new[] { 3, 61004, 61004, 1, 10 }, new[] { 4, 61005, 61005, 1, 8 }, new[] { 5, 61006, 61006, 1, 8 },
            new[] { 6, 0, 0, 10, 5 }, new[] { 7, 10201, 10101, 1, 8 }, new[] { 8, 10202, 10102, 1, 8 },
            new[] { 9, 10203, 10103, 1, 8 }, new[] { 10, 10204, 10104, 1, 3 }, new[] { 11, 61001, 61001, 1, 15 },
        };
        static int actSlotDiamondPool = 1200;
        static int actSlotBindDiamondPool = 3400;

        static void OnCSSlotPrizePoolMsg(Client client, CSSlotPrizePoolMsg msg)
        {
            client.Send(new SCSlotPrizePoolMsg { DiamondPoolSize = actSlotDiamondPool, BindDiamondPoolSize = actSlotBindDiamondPool });
        }

        static void OnCSSlotDoDrawMsg(Client client, CSSlotDoDrawMsg msg)
        {
            SCSlotDoDrawMsg answer = new SCSlotDoDrawMsg();
            answer.Result = new List<SlotDrawResult>();
            if (msg.ItemId == 61008 && msg.Times > 0 && ActTakeItem(client, msg.ItemId, msg.Times))
            {
                for (int i = 0; i < msg.Times; i++)
                {
                    int[] place = ActDraw(ActSlotPlaces);
                    client.Player.ActSlotDrawn.Add(place[0]);
                    answer.Result.Add(new SlotDrawResult { Position = place[0] });
                }
            }
            client.Send(answer);
        }

        static void OnCSTakeSlotPrizeMsg(Client client, CSTakeSlotPrizeMsg msg)
        {
            foreach (int position in client.Player.ActSlotDrawn)
            {
                int[] place = Array.Find(ActSlotPlaces, p => p[0] == position);
                if (place[1] == 0)
                {
                    client.Player.Info.RechargeIb += position == 0 ? place[3] : 0;
                    client.Player.Info.FreeIb += position == 6 ? place[3] : 0;
                    SendMoney(client);
                }
                else
                {
                    BaseItemInfo given = GiveItem(client.Player, client.Player.Info.Sex == 0 ? place[1] : place[2], place[3], -1);
                    client.Send(new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { given } });
                }
            }
            client.Player.ActSlotDrawn.Clear();
        }

        // The constellation lottery: all twelve constellations open, the player's own first; lottery rows 2 (even
        // constellations) and 3 (odd): item, count, rare, rate, the man's pool then the woman's. A draw takes a Star Key
        // (61009) a time, the missing ones paid in diamonds at the key's mall price, which the mall sells once asked.
        const int ActStarKey = 61009;
        const int ActStarKeyPrice = 30;
        static readonly int[][][] ActConsPools =
        {
            new[] { new[] { 61001, 3, 1, 40 }, new[] { 61003, 1, 2, 30 }, new[] { 10201, 1, 3, 20 }, new[] { 61005, 2, 3, 10 } },
            new[] { new[] { 61002, 3, 1, 40 }, new[] { 61003, 1, 2, 30 }, new[] { 10101, 1, 3, 20 }, new[] { 61005, 2, 3, 10 } },
            new[] { new[] { 61002, 2, 1, 40 }, new[] { 61004, 1, 2, 30 }, new[] { 10204, 1, 3, 20 }, new[] { 61006, 2, 3, 10 } },
            new[] { new[] { 61001, 2, 1, 40 }, new[] { 61004, 1, 2, 30 }, new[] { 10104, 1, 3, 20 }, new[] { 61006, 2, 3, 10 } },
        };

        static void OnCSGetConstellationIdsMsg(Client client, CSGetConstellationIdsMsg msg)
        {
            if (FindGoods(ActStarKey) == null)
            {
                Catalogue.Add(Sale(ActStarKey, "Star Key", 2, 0, 0, 0, 0, 0, 0, ActStarKeyPrice));
            }
            SCGetConstellationIdsMsg answer = new SCGetConstellationIdsMsg();
            answer.ConstellationIds = new List<byte>();
            for (byte i = 0; i < 12; i++)
            {
                answer.ConstellationIds.Add(i);
            }
            answer.CurrentConstellationId = (int)DateFunc.ConverConstellation(DateTime.Now);
            client.Send(answer);
        }

        static void OnCSReqConstellationLotteryMsg(Client client, CSReqConstellationLotteryMsg msg)
        {
            SCReqConstellationLotteryMsg answer = new SCReqConstellationLotteryMsg();
            answer.ItemList = new List<ConstellationLotteryItem>();
            BaseItemInfo keys = client.Player.Bag.Find(b => b.TemplateId == ActStarKey);
            int missing = Math.Max(0, msg.Count - (keys == null ? 0 : keys.Count));
            SCUserInfoMsg info = client.Player.Info;
            if (msg.Count <= 0 || msg.ConstellationId >= 12 || missing * ActStarKeyPrice > info.RechargeIb + info.FreeIb)
            {
                client.Send(answer);
                return;
            }
            if (missing < msg.Count)
            {
                ActTakeItem(client, ActStarKey, msg.Count - missing);
            }
            int bound = Math.Min(info.FreeIb, missing * ActStarKeyPrice);
            info.FreeIb -= bound;
            info.RechargeIb -= missing * ActStarKeyPrice - bound;
            SendMoney(client);
            client.Player.ActConsDraws.TryGetValue(msg.ConstellationId, out int drawn);
            client.Player.ActConsDraws[msg.ConstellationId] = drawn + msg.Count;
            int[][] pool = ActConsPools[msg.ConstellationId % 2 * 2 + (info.Sex == 0 ? 0 : 1)];
            for (int i = 0; i < msg.Count; i++)
            {
                int[] row = ActDraw(pool);
                answer.ItemList.Add(new ConstellationLotteryItem { ItemId = row[0], Count = row[1], Rare = row[2], Rate = row[3], Affiche = row[2] >= 3 });
                BaseItemInfo given = GiveItem(client.Player, row[0], row[1], -1);
                client.Send(new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { given } });
            }
            client.Send(answer);
        }

        // The constellation swap: three stars a constellation (constellationswapline), lit one a draw of its lottery; a lit
        // star is swapped once for one of its goods (the man's or the woman's, by index) at 20 diamonds.
        static readonly int[][] ActSwapGoods = { new[] { 10201, 10202 }, new[] { 10203, 61003 }, new[] { 10204, 61005 }, new[] { 10101, 10102 }, new[] { 10103, 61004 }, new[] { 10104, 61006 } };

        static void ActSendConsItems(Client client, byte cons)
        {
            SCConstellationItemsMsg answer = new SCConstellationItemsMsg();
            answer.ConstellationId = cons;
            answer.DataList = new List<ConstellationData>();
            client.Player.ActConsDraws.TryGetValue(cons, out int drawn);
            for (int star = 0; star < 3; star++)
            {
                StarItemState state = client.Player.ActConsSwapped.Contains(cons * 10 + star) ? StarItemState.Excharge
                    : star < drawn ? StarItemState.EnableExcharge : StarItemState.NotExcharge;
                answer.DataList.Add(new ConstellationData { Star = star, ItemState = state });
            }
            client.Send(answer);
        }

        static void OnCSReqConstellationItemsMsg(Client client, CSReqConstellationItemsMsg msg)
        {
            ActSendConsItems(client, msg.ConstellationId);
        }

        static void OnCSConstellationSwapItemMsg(Client client, CSConstellationSwapItemMsg msg)
        {
            client.Player.ActConsDraws.TryGetValue(msg.ConstellationId, out int drawn);
            int key = msg.ConstellationId * 10 + msg.Star;
            SCUserInfoMsg info = client.Player.Info;
            if (msg.Star < 0 || msg.Star >= Math.Min(3, drawn) || client.Player.ActConsSwapped.Contains(key) || msg.ItemIndex < 0 || msg.ItemIndex > 1)
            {
                return;
            }
            if (info.RechargeIb < 20)
            {
                client.Send(new SCOperResultMsg { OperType = ResultOperType.BUY_ITEM_FAILED, Result = 0, LangId = (short)(MESSAGE_ID.NO_MONEY - 1000) });
                return;
            }
            info.RechargeIb -= 20;
            SendMoney(client);
            client.Player.ActConsSwapped.Add(key);
            BaseItemInfo given = GiveItem(client.Player, ActSwapGoods[msg.Star + (msg.Sex == 0 ? 0 : 3)][msg.ItemIndex], 1, -1);
            client.Send(new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { given } });
            ActSendConsItems(client, msg.ConstellationId);
        }

        /// <summary>A row of the pool picked at random, each by its rate (the last number of the row).</summary>
        static int[] ActDraw(int[][] pool)
        {
            int total = 0;
            foreach (int[] row in pool)
            {
                total += row[row.Length - 1];
            }
            int pick = ActRandom.Next(total);
            foreach (int[] row in pool)
            {
                pick -= row[row.Length - 1];
                if (pick < 0)
                {
                    return row;
                }
            }
            return pool[pool.Length - 1];
        }
    }
}
