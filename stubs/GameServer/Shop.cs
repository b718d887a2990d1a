// Stands in for the game server's mall, wardrobe, VIP, recharge and bag services: the catalogue the
// mall pages through, buying (paid from the player's money in Player.Info, refused when it is too
// little), the worn avatar parts, using and composing bag items, renaming, VIP and the recharge
// records. The catalogue's ids are the rows of the baseitem and baseavatar tables.
using System;
using System.Collections.Generic;
using System.IO;
using ZenmeTec;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The last instance id given to a bag item of this player.</summary>
        public long LastInstanceId = 1000;
        /// <summary>How often this player composed each compose good (by its index).</summary>
        public Dictionary<short, short> Composed = new Dictionary<short, short>();
        /// <summary>The VIP levels whose gift this player took.</summary>
        public List<int> VipGiftsTaken = new List<int>();
        /// <summary>The mail asked to bind and the check code "mailed" to it; the point order waiting for its code.</summary>
        public string MailToBind;
        public string MailCode;
        public PointOrderInfo PendingOrder;
        public string OrderCode;
        /// <summary>The point orders this player exchanged.</summary>
        public List<PointOrderInfo> PointOrders = new List<PointOrderInfo>();
        /// <summary>Whether the GM prize was announced on this connection (at the first mall visit) and taken.</summary>
        public bool GMPrizeTold;
        public bool GMPrizeTaken;
        /// <summary>The wardrobe's open cells, told at sign-in (locked ones, up to MaxBagCount, are opened by CSExpandBagMsg).</summary>
        public int BagCount = 30;
        /// <summary>When the player last signed in (the VIP liveness time task counts the time online since).</summary>
        public DateTime SignedIn;
    }

    public partial class Server
    {
        // One catalogue entry: the MallItem the client is sent and the table categories it lists under.
        class Goods
        {
            public MallItem Item;
            public byte First;
            public byte Second;
            public byte Third;
        }

        // Currency types of MallItem: 0 diamonds, 1 gift points (coupon), 3 points.
        static readonly List<Goods> Catalogue = new List<Goods>
        {
            Sale(10101, "Pink Top", 1, 0, 2, 2, 0, 10, 3, 300),
            Sale(10102, "Denim Skirt", 1, 0, 2, 3, 0, 8, 3, 200),
            Sale(10103, "White Sneakers", 1, 0, 2, 4, 0, 0, 0, 50),
            Sale(10104, "Star Necklace", 1, 0, 3, 9, 0, 0, 0, 500),
            Sale(10201, "Blue Jacket", 0, 0, 2, 2, 0, 10, 3, 300),
            Sale(10202, "Cargo Pants", 0, 0, 2, 3, 0, 8, 3, 200),
            Sale(10203, "Black Boots", 0, 0, 2, 4, 0, 0, 0, 50),
            Sale(10204, "Silver Watch", 0, 0, 3, 8, 0, 0, 0, 500),
            Sale(60101, "Horn", 2, 0, 4, 0, 0, 0, 3, 50),
            Sale(60102, "Party Popper", 2, 0, 4, 0, 0, 0, 3, 20),
            Sale(60103, "Rose", 2, 0, 4, 0, 0, 0, 3, 10),
            Sale(60104, "Rename Card", 2, 0, 4, 0, 0, 0, 3, 100),
            Sale(61102, "Wedding Card", 2, 0, 4, 0, 0, 0, 3, 100),
            // Gifts (first category 4), the mall's tab when giving presents.
            Sale(60103, "Rose", 2, 4, 4, 0, 0, 0, 3, 10),
            Sale(60102, "Party Popper", 2, 4, 4, 0, 0, 0, 3, 20),
            Sale(10101, "Pink Top", 1, 4, 2, 2, 0, 10, 3, 300),
            Sale(10201, "Blue Jacket", 0, 4, 2, 2, 0, 10, 3, 300),
            // The score mall (first category 3): goods exchanged for points by an order.
            Sale(10104, "Star Necklace", 2, 3, 3, 0, 0, 0, 3, 800),
            Sale(60101, "Horn", 2, 3, 4, 0, 0, 0, 3, 300),
        };

        static Goods Sale(int id, string name, byte sex, byte first, byte second, byte third, int weekType, int week, int foreverType, int forever)
        {
            MallItem item = new MallItem();
            item.ItemId = id;
            item.ItemName = name;
            item.ItemType = Item.IsAvatar(id) ? (int)EBagItemType.EBagItemType_BaseAvatar : (int)EBagItemType.EBagItemType_BaseItem;
            item.Sex = sex;
            item.WeekCurrencyType = weekType;
            item.WeekCurrencyCount = week;
            item.ForeverCurrencyType = foreverType;
            item.ForeverCurrencyCount = forever;
            item.Discount = 100;
            return new Goods { Item = item, First = first, Second = second, Third = third };
        }

        const int RenameCardId = 60104;
        /// <summary>The wardrobe's cells, open and locked, told at sign-in.</summary>
        const int MaxBagCount = 200;
        const short RenameTakenLangId = 6;

        static Goods FindGoods(int id)
        {
            return Catalogue.Find(g => g.Item.ItemId == id);
        }

        static void OnCSQueryMallVersionMsg(Client client, CSQueryMallVersionMsg msg)
        {
            client.Send(new SCMallVersionMsg { Version = 1 });
        }

        // The goods of the asked categories for the asked sex (props for both), from StartIndex.
        static void OnCSQueryMallMsg(Client client, CSQueryMallMsg msg)
        {
            if (!client.Player.GMPrizeTold)
            {
                client.Player.GMPrizeTold = true;
                client.Send(new SCNewGMPrizesMsg { PrizeFieldInfos = new List<PrizeFieldInfo> { GMPrizeField } });
            }
            List<MallItem> all = new List<MallItem>();
            foreach (Goods g in Catalogue)
            {
                if (g.First == msg.FirstCategory && (msg.SecondCategory == 0 || g.Second == msg.SecondCategory)
                    && (msg.ThirdCategory == 0 || g.Third == msg.ThirdCategory) && (g.Item.Sex == 2 || g.Item.Sex == msg.Sex))
                {
                    all.Add(g.Item);
                }
            }
            // Sort 1 and 3 (EShopSort): dearest first; 2 and 4: cheapest first.
            if (msg.SortType > 0)
            {
                all.Sort((a, b) => msg.SortType % 2 == 1 ? b.ForeverCurrencyCount - a.ForeverCurrencyCount : a.ForeverCurrencyCount - b.ForeverCurrencyCount);
            }
            SCMallItemsInfoMsg reply = new SCMallItemsInfoMsg();
            reply.FirstCategory = msg.FirstCategory;
            reply.SecondCategory = msg.SecondCategory;
            reply.ThirdCategory = msg.ThirdCategory;
            reply.SortType = msg.SortType;
            reply.Sex = msg.Sex;
            reply.StartIndex = msg.StartIndex;
            reply.TotalSize = all.Count;
            reply.Items = all.GetRange(Math.Min(msg.StartIndex, all.Count), Math.Max(0, Math.Min(msg.Size, all.Count - msg.StartIndex)));
            client.Send(reply);
        }

        static void OnCSQueryMallByIdsMsg(Client client, CSQueryMallByIdsMsg msg)
        {
            SCMallInfosMsg reply = new SCMallInfosMsg { Items = new List<MallItem>() };
            foreach (int id in msg.ItemIds ?? new List<int>())
            {
                Goods g = FindGoods(id);
                if (g != null)
                {
                    reply.Items.Add(g.Item);
                }
            }
            client.Send(reply);
        }

        static void OnCSBuySingleItemMsg(Client client, CSBuySingleItemMsg msg)
        {
            List<BuyItemInfo> items = new List<BuyItemInfo> { new BuyItemInfo { ItemId = msg.ItemId, Count = msg.Count, ValidTimeType = msg.ValidTimeType } };
            if (Buy(client, items, msg.Diyareas))
            {
                client.Send(new SCBuySingleItemSuccMsg());
            }
        }

        static void OnCSBuyMultiItemsMsg(Client client, CSBuyMultiItemsMsg msg)
        {
            bool bought = Buy(client, msg.Items ?? new List<BuyItemInfo>());
            client.Send(new SCOperResultMsg { OperType = ResultOperType.BUY_FROM_CART, Result = bought ? 1 : 0 });
        }

        // Takes the price of the goods from the player's money and puts them in the bag, valid for the price time
        // chosen; with too little money nothing is taken and the client is told so (system message 19, NO_MONEY). A
        // single good bought after the DIY screen keeps the areas chosen there.
        static bool Buy(Client client, List<BuyItemInfo> items, AvatarDiyArea diy = null)
        {
            if (!Pay(client, items))
            {
                return false;
            }
            List<BaseItemInfo> added = new List<BaseItemInfo>();
            foreach (BuyItemInfo buy in items)
            {
                BaseItemInfo entry = GiveItem(client.Player, buy.ItemId, Math.Max(1, buy.Count), ValidTimeFor(BuyTime(FindGoods(buy.ItemId).Item, buy.ValidTimeType)));
                entry.DiyAreas = entry.Type == 2 ? diy : entry.DiyAreas;
                added.Add(entry);
            }
            client.Send(new SCAddBagItemsMsg { BaseItems = added });
            return true;
        }

        // Takes the price of the goods, for the price time chosen, from the player's money (a buy, a present); with too
        // little money nothing is taken and the client is told so (system message 19, NO_MONEY).
        static bool Pay(Client client, List<BuyItemInfo> items)
        {
            SCUserInfoMsg info = client.Player.Info;
            int[] cost = new int[4];
            foreach (BuyItemInfo buy in items)
            {
                Goods g = FindGoods(buy.ItemId);
                if (g == null)
                {
                    return false;
                }
                EShopBuyTime time = BuyTime(g.Item, buy.ValidTimeType);
                cost[g.Item.GetCurrencyType(time)] += g.Item.GetPrice(time) * Math.Max(1, buy.Count);
            }
            if (cost[0] > info.RechargeIb || cost[1] > info.Coupon || cost[3] > info.Point)
            {
                client.Send(new SCOperResultMsg { OperType = ResultOperType.BUY_ITEM_FAILED, Result = 0, LangId = (short)(MESSAGE_ID.NO_MONEY - 1000) });
                return false;
            }
            info.RechargeIb -= cost[0];
            info.Coupon -= cost[1];
            info.Point -= cost[3];
            SendMoney(client);
            return true;
        }

        /// <summary>The price time of a buy: the one chosen where the goods sell for it, else the one they sell for.</summary>
        static EShopBuyTime BuyTime(MallItem item, byte chosen)
        {
            EShopBuyTime time = chosen == (byte)EShopBuyTime.Forever ? EShopBuyTime.Forever : EShopBuyTime.Seven;
            if (!item.HaveCurrencyType(time))
            {
                time = time == EShopBuyTime.Forever ? EShopBuyTime.Seven : EShopBuyTime.Forever;
            }
            return time;
        }

        /// <summary>The valid-until time of goods bought or renewed for the price time: forever (-1), or 7 days on the stand-in's clock.</summary>
        static int ValidTimeFor(EShopBuyTime time)
        {
            return time == EShopBuyTime.Forever ? -1 : ValidTime(Clock().AddDays(7));
        }

        /// <summary>
        /// The stand-in's clock (the time told at sign-in and the one timed goods run by): this machine's, moved on by
        /// the days that the file GAME_CLOCK_OFFSET_FILE names holds, read at each reading so that a run can move it
        /// while the server keeps its players (unset, missing or empty: no offset).
        /// </summary>
        internal static DateTime Clock()
        {
            string file = Environment.GetEnvironmentVariable("GAME_CLOCK_OFFSET_FILE");
            string days = string.IsNullOrEmpty(file) || !File.Exists(file) ? "" : File.ReadAllText(file).Trim();
            return DateTime.Now.AddDays(days.Length == 0 ? 0 : int.Parse(days));
        }

        // The wardrobe's Renew (offered for an overdue item): charged the goods' price for the time chosen as a buy is,
        // refused with too little money as a buy is; the item is then valid for that time from the stand-in's clock.
        static void OnCSItemRenewMsg(Client client, CSItemRenewMsg msg)
        {
            BaseItemInfo entry = client.Player.Bag.Find(b => b.InstanceId == msg.ItemInstanceId);
            AvatarItemInfo worn = client.Player.Body.Find(b => b.InstanceId == msg.ItemInstanceId);
            Goods g = entry != null ? FindGoods(entry.TemplateId) : worn != null ? FindGoods(worn.TemplateId) : null;
            if (g == null)
            {
                return;
            }
            EShopBuyTime time = BuyTime(g.Item, msg.ValidTimeType);
            if (!Pay(client, new List<BuyItemInfo> { new BuyItemInfo { ItemId = g.Item.ItemId, Count = 1, ValidTimeType = msg.ValidTimeType } }))
            {
                return;
            }
            if (entry == null)
            {
                entry = new BaseItemInfo { InstanceId = worn.InstanceId, TemplateId = worn.TemplateId, Type = 2, Count = worn.Count };
            }
            entry.ValidTime = ValidTimeFor(time);
            if (worn != null)
            {
                worn.ValidTime = entry.ValidTime;
            }
            client.Send(new SCUpdateItemInfoMsg { UpdateItems = new List<BaseItemInfo> { entry } });
        }

        /// <summary>A valid-until time as the client reads it (yyMMddHHmm).</summary>
        static int ValidTime(DateTime time)
        {
            return time.Minute + time.Hour * 100 + time.Day * 10000 + time.Month * 1000000 + time.Year % 100 * 100000000;
        }

        /// <summary>Puts the item in the player's bag and gives its bag entry: goods that stack (their baseitem row's Wrap) on
        /// one stack, which the client, given it as a new bag item, takes as that stack's new count; other goods a new entry
        /// each time, as the client shows each its own row.</summary>
        static BaseItemInfo GiveItem(Player player, int templateId, int count, int validTime)
        {
            bool avatar = Item.IsAvatar(templateId);
            BaseItem row = ItemRow(templateId);
            BaseItemInfo stack = PropsItem.IsAtrr(row, PropsItem.EItemAttr.Wrap) ? player.Bag.Find(b => b.TemplateId == templateId) : null;
            if (stack != null)
            {
                stack.Count += count;
                return stack;
            }
            BaseItemInfo entry = new BaseItemInfo();
            entry.InstanceId = ++player.LastInstanceId;
            entry.TemplateId = templateId;
            entry.Type = avatar ? 2 : 1;
            entry.Count = count;
            entry.ValidTime = validTime;
            player.Bag.Add(entry);
            return entry;
        }

        static List<BaseItem> s_Items;

        /// <summary>The item's baseitem row (read once), or null for an item with none (avatars).</summary>
        static BaseItem ItemRow(int templateId)
        {
            return (s_Items ??= ReadTable(new BaseItemArray(), "baseitem").VBaseItem).Find(i => i.NId == templateId);
        }

        /// <summary>Tells the client the player's money as Player.Info holds it now.</summary>
        static void SendMoney(Client client)
        {
            SCUserInfoMsg info = client.Player.Info;
            client.Send(new SCUpdateCharPropertyMsg { RechargeIb = info.RechargeIb, FreeIb = info.FreeIb, Coupon = info.Coupon, Point = info.Point });
        }

        // Opening the mall's DIY screen: the client waits for no answer.
        static void OnCSClickDiyButtonMsg(Client client, CSClickDiyButtonMsg msg)
        {
        }

        // The worn parts become the bag avatars of the ids sent; what was worn goes back to the bag.
        static void OnCSChangeAvatarMsg(Client client, CSChangeAvatarMsg msg)
        {
            Player player = client.Player;
            foreach (AvatarItemInfo worn in player.Body)
            {
                player.Bag.Add(new BaseItemInfo { InstanceId = worn.InstanceId, TemplateId = worn.TemplateId, Type = 2, Count = worn.Count, ValidTime = worn.ValidTime, DiyAreas = worn.DiyAreas, Bind = worn.Bind });
            }
            player.Body.Clear();
            foreach (long id in msg.ChangedAvatarIds ?? new List<long>())
            {
                BaseItemInfo entry = player.Bag.Find(b => b.InstanceId == id && b.Type == 2);
                if (entry != null)
                {
                    player.Bag.Remove(entry);
                    player.Body.Add(new AvatarItemInfo { InstanceId = entry.InstanceId, TemplateId = entry.TemplateId, Count = entry.Count, ValidTime = entry.ValidTime, DiyAreas = entry.DiyAreas, Bind = entry.Bind });
                }
            }
            client.Send(new SCSyncBodyAvatarMsg { BodyAvatars = new List<AvatarItemInfo>(player.Body), VipAvatars = new List<AvatarInfo>() });
            client.Send(new SCOperResultMsg { OperType = ResultOperType.UPDATE_AVATAR, Result = 1 });
            SCChangeAvatarMsg change = new SCChangeAvatarMsg { CharId = player.Info.CharId, AvatarInfos = new List<AvatarInfo>() };
            foreach (AvatarItemInfo worn in player.Body)
            {
                change.AvatarInfos.Add(new AvatarInfo { TemplateId = worn.TemplateId, DiyAreas = worn.DiyAreas });
            }
            SendTo(p => p != player, change);
        }

        // Uses count of the stack: the client is told the result first (it looks the item up by id), then the new count.
        static void OnCSUseItemMsg(Client client, CSUseItemMsg msg)
        {
            Player player = client.Player;
            BaseItemInfo entry = player.Bag.Find(b => b.InstanceId == msg.InstanceId && b.Type == 1);
            int count = Math.Max(1, msg.Count);
            SCUseItemResultMsg result = new SCUseItemResultMsg();
            result.InstanceId = msg.InstanceId;
            result.UserCharId = player.Info.CharId;
            result.TargetCharIds = msg.TargetCharIds ?? new List<long>();
            result.FuncRespParamList = new List<FuncParam>();
            result.Result = entry != null && entry.Count >= count;
            // A lucky gift (its use function 24) gives two of its three prizes, the server's pick, told in the result's function answer.
            List<ItemPrize> prizes = new List<ItemPrize>();
            if (result.Result && entry.TemplateId == LuckyGiftId)
            {
                int left = new Random().Next(LuckyGiftPrizes.Count);
                prizes = LuckyGiftPrizes.FindAll(p => LuckyGiftPrizes.IndexOf(p) != left);
                result.FuncRespParamList.Add(new FuncParam { FuncId = 24, Param = ClientThriftSerialize.Serialize(new FuncRespParam24 { ItemPrizeList = prizes }) });
            }
            client.Send(result);
            if (result.Result)
            {
                TakeItem(client, entry, count);
                OpenBox(client, entry.TemplateId);
            }
            if (prizes.Count > 0)
            {
                client.Send(new SCAddBagItemsMsg { BaseItems = prizes.ConvertAll(p => GiveItem(client.Player, p.ItemId, p.Count, -1)) });
            }
        }

        // The wardrobe's Sell asks the price first: the goods' price for the time the item was bought for (forever or
        // 7 days), in its currency; none for an item the mall does not sell.
        static void OnCSQuerySellItemPriceMsg(Client client, CSQuerySellItemPriceMsg msg)
        {
            client.Send(SellPrice(client.Player.Bag.Find(b => b.InstanceId == msg.InstanceId), msg.InstanceId));
        }

        static SCSellItemPriceMsg SellPrice(BaseItemInfo entry, long id)
        {
            SCSellItemPriceMsg price = new SCSellItemPriceMsg { InstanceId = id };
            Goods g = entry != null ? FindGoods(entry.TemplateId) : null;
            if (g != null)
            {
                EShopBuyTime time = BuyTime(g.Item, (byte)(entry.ValidTime == -1 ? EShopBuyTime.Forever : EShopBuyTime.Seven));
                price.CurrencyType = g.Item.GetCurrencyType(time);
                price.Count = g.Item.GetPrice(time) * Math.Max(1, entry.Count);
            }
            return price;
        }

        // The price box's OK: the item leaves the bag and its price is paid (0 diamonds, 1 gift points, 2 bound diamonds, 3 points).
        static void OnCSSellItemMsg(Client client, CSSellItemMsg msg)
        {
            SCSellItemPriceMsg price = SellPrice(client.Player.Bag.Find(b => b.InstanceId == msg.InstanceId), msg.InstanceId);
            if (DropItem(client, msg.InstanceId))
            {
                SCUserInfoMsg info = client.Player.Info;
                info.RechargeIb += price.CurrencyType == 0 ? price.Count : 0;
                info.Coupon += price.CurrencyType == 1 ? price.Count : 0;
                info.FreeIb += price.CurrencyType == 2 ? price.Count : 0;
                info.Point += price.CurrencyType == 3 ? price.Count : 0;
                SendMoney(client);
            }
        }

        // The wardrobe's Delete: the item leaves the bag (or the body, when worn).
        static void OnCSDeleteItemMsg(Client client, CSDeleteItemMsg msg)
        {
            DropItem(client, msg.InstanceId);
        }

        /// <summary>Takes the item of that id from the player's bag and body and tells the client; false when he has none.</summary>
        static bool DropItem(Client client, long id)
        {
            Player player = client.Player;
            if (player.Bag.RemoveAll(b => b.InstanceId == id) + player.Body.RemoveAll(b => b.InstanceId == id) == 0)
            {
                return false;
            }
            client.Send(new SCDeleteItemMsg { InstanceId = id });
            return true;
        }

        // A locked wardrobe cell: each cell opened up to the count asked costs BaseCfg's Package.UnlockCost, bound
        // diamonds first; with too little the count stays. The count is the player's, told again at each sign-in.
        static void OnCSExpandBagMsg(Client client, CSExpandBagMsg msg)
        {
            Player player = client.Player;
            SCUserInfoMsg info = player.Info;
            int cost = Math.Max(0, Math.Min((int)msg.ExpandCount, MaxBagCount) - player.BagCount) * ReadTable(new BaseCfg(), "basecfg").Package.UnlockCost;
            if (cost > 0 && cost <= info.RechargeIb + info.FreeIb)
            {
                int bound = Math.Min(info.FreeIb, cost);
                info.FreeIb -= bound;
                info.RechargeIb -= cost - bound;
                player.BagCount = Math.Min((int)msg.ExpandCount, MaxBagCount);
                SendMoney(client);
            }
            client.Send(new SCExpandBagResultMsg { BagCount = player.BagCount });
        }

        // Wardrobe Detail: the conditions of using the item, from its row's use limit (the player's level); none without one.
        static void OnCSUseItemConditionMsg(Client client, CSUseItemConditionMsg msg)
        {
            BaseItem row = ItemRow(msg.ItemId);
            s_CourseLimits ??= ReadTable(new LimitDataGroupArray(), "limit").VLimitDataGroup ?? new List<LimitDataGroup>();
            LimitDataGroup limit = row != null ? s_CourseLimits.Find(g => g.LimitId == row.NUseLimitId) : null;
            SCUseItemConditionMsg answer = new SCUseItemConditionMsg { Conditions = new List<UseItemCondition>() };
            foreach (LimitData need in limit != null && limit.VLimitData != null ? limit.VLimitData : new List<LimitData>())
            {
                if (need.LimitId == (int)LIMIT_EXEC.HANDLE_LIMIT_EXEC_PLAYER_LEVEL)
                {
                    answer.Conditions.Add(new UseItemCondition { MsgId = need.MessageID, CurrentValue = client.Player.Info.Level, ConditionValue = need.VParam[0].NParam });
                }
            }
            client.Send(answer);
        }

        const int LuckyGiftId = 60107;
        static readonly List<ItemPrize> LuckyGiftPrizes = new List<ItemPrize>
        {
            new ItemPrize { ItemId = 60103, Count = 1 }, new ItemPrize { ItemId = 60102, Count = 1 }, new ItemPrize { ItemId = 60105, Count = 1 },
        };

        // The GM prize (announced at the first mall visit): 100 gift points and two lucky gifts, taken once.
        static readonly PrizeFieldInfo GMPrizeField = new PrizeFieldInfo { PrizeType = PrizeType.GM_PRIZE, Id = 1, Param = 0 };

        static void OnLeaveShop(Client client)
        {
            if (client.Player != null) client.Player.GMPrizeTold = false;
        }

        static void OnCSQueryCommonPrizeMsg(Client client, CSQueryCommonPrizeMsg msg)
        {
            PrizeInfo prize = new PrizeInfo { PrizeName = "Welcome gift", ReasonInfo = "your first visit to the mall" };
            prize.MoneyPrizes = new List<MoneyPrize> { new MoneyPrize { CurrencyType = 1, Count = 100 } };
            prize.ItemPrizes = new List<ItemPrize> { new ItemPrize { ItemId = LuckyGiftId, Count = 2, ValidTimeType = (byte)EShopBuyTime.Forever } };
            client.Send(new SCUserPrizeInfosMsg { Prize = prize, PrizeFieldInfos = msg.PrizeFieldInfo });
        }

        static void OnCSGetGMPrizeMsg(Client client, CSGetGMPrizeMsg msg)
        {
            bool ok = msg.PrizeType == PrizeType.GM_PRIZE && msg.Id == GMPrizeField.Id && !client.Player.GMPrizeTaken;
            if (ok)
            {
                client.Player.GMPrizeTaken = true;
                client.Player.Info.Coupon += 100;
                SendMoney(client);
                client.Send(new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { GiveItem(client.Player, LuckyGiftId, 2, -1) } });
            }
            client.Send(new SCOperResultMsg { OperType = ResultOperType.GET_GM_PRIZE, Result = ok ? 1 : 0 });
        }

        /// <summary>Takes count of the bag entry and tells the client its new count, or that it is gone.</summary>
        static void TakeItem(Client client, BaseItemInfo entry, int count)
        {
            entry.Count -= count;
            if (entry.Count <= 0)
            {
                client.Player.Bag.Remove(entry);
                client.Send(new SCDeleteItemMsg { InstanceId = entry.InstanceId });
            }
            else
            {
                client.Send(new SCUpdateItemInfoMsg { UpdateItems = new List<BaseItemInfo> { entry } });
            }
        }

        // A new name, if no other player has it (else system message 6, messagetxt row 1006); a
        // rename card in the bag is used up.
        static void OnCSChangeCharNameMsg(Client client, CSChangeCharNameMsg msg)
        {
            Player other = FindPlayer(msg.Name);
            if (other != null && other != client.Player)
            {
                client.Send(new SCOperResultMsg { OperType = ResultOperType.CHANGE_NAME, Result = 0, LangId = RenameTakenLangId });
                return;
            }
            client.Player.Info.Name = msg.Name;
            BaseItemInfo card = client.Player.Bag.Find(b => b.TemplateId == RenameCardId);
            if (card != null)
            {
                TakeItem(client, card, 1);
            }
            client.Send(new SCOperResultMsg { OperType = ResultOperType.CHANGE_NAME, Result = 1 });
        }

        // The recharge products (diamonds for a price), as the channel's price list.
        static void OnCSQueryPurchaseInfoMsg(Client client, CSQueryPurchaseInfoMsg msg)
        {
            SCAppPurchaseInfosMsg reply = new SCAppPurchaseInfosMsg { Version = 1, PurchaseInfos = new List<PurchaseInfo>() };
            reply.PurchaseInfos.Add(new PurchaseInfo { Id = "diamond60", Name = "Diamond60", IconId = "Diamond1", Desc = "60 diamonds", Gold = 60, Price = "6", Flag = "$" });
            reply.PurchaseInfos.Add(new PurchaseInfo { Id = "diamond300", Name = "Diamond300", IconId = "Diamond2", Desc = "300 diamonds", Gold = 300, Price = "30", Flag = "$" });
            client.Send(reply);
        }

        // An order id for the channel's payment; nothing is credited until a payment is confirmed, which the
        // payment SDK's stand-in never does.
        static void OnCSGenerateOrderMsg(Client client, CSGenerateOrderMsg msg)
        {
            client.Send(new SCGenerateOrderMsg { OrderId = client.Player.Info.CharId + "-" + (++client.Player.LastInstanceId) });
        }

        // The client asks after its orders while a payment may be under way: none was paid.
        static void OnCSQueryRechargeSuccOrderMsg(Client client, CSQueryRechargeSuccOrderMsg msg)
        {
            client.Send(new SCRechargeSuccOrderListMsg());
        }

        // The recharge award activities (first recharge, recharge total, days in a row): each prize with the player's
        // progress, which stays 0 because the payment stand-in pays nothing, so none can be taken. Other types: false.
        static readonly Dictionary<GMActivityType, (int Goal, string Text)[]> RechargeAwards = new Dictionary<GMActivityType, (int, string)[]>
        {
            { GMActivityType.FIRSTRECHARGE, new[] { (1, "Your first recharge") } },
            { GMActivityType.RECHARGE, new[] { (60, "Recharge 60 diamonds"), (300, "Recharge 300 diamonds") } },
            { GMActivityType.CONTIREACHGE, new[] { (3, "Recharge 3 days in a row") } },
        };

        static bool RechargeActivity(Client client, CSQueryGMActivityInfoMsg msg)
        {
            (int Goal, string Text)[] awards;
            if (!RechargeAwards.TryGetValue(msg.Type, out awards))
            {
                return false;
            }
            RechargeAndSignInfo activity = new RechargeAndSignInfo { Type = msg.Type, SubType = msg.SubType, Content = "Recharge awards", PrizeList = new List<ActivityPrizeInfo>() };
            activity.BeginTime = DateTimeOffset.Now.AddDays(-1).ToUnixTimeMilliseconds();
            activity.EndTime = DateTimeOffset.Now.AddDays(30).ToUnixTimeMilliseconds();
            for (int i = 0; i < awards.Length; i++)
            {
                ActivityPrizeInfo prize = new ActivityPrizeInfo { Index = (byte)i, Content = awards[i].Text, CanGetPrize = false };
                prize.Param = new List<string> { awards[i].Goal.ToString() };
                prize.CompletedParam = new List<string> { "0" };
                prize.ItemPrizes = new List<ItemPrize> { new ItemPrize { ItemId = LuckyGiftId, Count = i + 1 } };
                prize.MoneyPrizes = new List<MoneyPrize> { new MoneyPrize { CurrencyType = 1, Count = 100 * (i + 1) } };
                activity.PrizeList.Add(prize);
            }
            client.Send(new SCGMActivityListMsg { Activity = activity });
            return true;
        }

        // Months of red diamond membership and their price in diamonds; every price names the one membership card,
        // since the client reads the membership's rights and validity from the first price's item (DiamondMemberMgr.GetBaseItem).
        static readonly List<VIPPrice> VipPrices = new List<VIPPrice>
        {
            new VIPPrice { Month = 1, Price = 30, ItemId = 60201 },
            new VIPPrice { Month = 3, Price = 80, ItemId = 60201 },
        };

        static void OnCSQueryVIPPriceMsg(Client client, CSQueryVIPPriceMsg msg)
        {
            client.Send(new SCVIPPriceMsg { Prices = new Dictionary<VipDiamond, List<VIPPrice>> { { VipDiamond.RED, VipPrices } } });
        }

        // Membership (or more of it) for the price of the chosen months, paid in diamonds; too little refused as a buy.
        static void OnCSBecomeVIPMsg(Client client, CSBecomeVIPMsg msg)
        {
            if (PayVip(client, msg.Index))
            {
                BecomeMember(client.Player, msg.VipDiamond, msg.Index);
            }
        }

        /// <summary>Takes the price of the months at the index from the player's diamonds; too little refused as a buy.</summary>
        static bool PayVip(Client client, int index)
        {
            SCUserInfoMsg info = client.Player.Info;
            if (index >= VipPrices.Count || VipPrices[index].Price > info.RechargeIb)
            {
                client.Send(new SCOperResultMsg { OperType = ResultOperType.BUY_ITEM_FAILED, Result = 0, LangId = (short)(MESSAGE_ID.NO_MONEY - 1000) });
                return false;
            }
            info.RechargeIb -= VipPrices[index].Price;
            SendMoney(client);
            return true;
        }

        /// <summary>The player becomes a member for the months at the index (bought or given), told if online.</summary>
        static void BecomeMember(Player player, VipDiamond diamond, int index)
        {
            // The bit 16 above is kept: the player has been a member (IsPastDiamondMember: Renew, the opening gift).
            player.Info.VipDiamond |= 1 << (int)diamond | 1 << (int)diamond + 16;
            // The membership is the chosen price's item in the bag, valid for its months on the stand-in's clock (or that much
            // longer, from now if the card is overdue).
            BaseItemInfo card = player.Bag.Find(b => b.TemplateId == VipPrices[index].ItemId);
            DateTime now = Clock();
            DateTime from = card != null && ValidUntil(card.ValidTime) > now ? ValidUntil(card.ValidTime) : now;
            int validTime = ValidTime(from.AddMonths(VipPrices[index].Month));
            if (card == null)
            {
                card = GiveItem(player, VipPrices[index].ItemId, 1, validTime);
                SendToPlayer(player, new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { card } });
            }
            else
            {
                card.ValidTime = validTime;
                SendToPlayer(player, new SCUpdateItemInfoMsg { UpdateItems = new List<BaseItemInfo> { card } });
            }
            SendToPlayer(player, new SCBecomeVIPMsg { VipDiamond = player.Info.VipDiamond });
        }

        /// <summary>A valid-until time read back: from 2022 on yyMMddHHmm passes int's range (the client's own reckoning wraps
        /// the same way), so it is read unsigned.</summary>
        static DateTime ValidUntil(int validTime)
        {
            uint valid = unchecked((uint)validTime);
            return new DateTime(2000 + (int)(valid / 100000000), (int)(valid / 1000000 % 100), (int)(valid / 10000 % 100), (int)(valid / 100 % 100), (int)(valid % 100), 0);
        }

        /// <summary>At sign-in: a membership whose card is overdue has ended (the has-been bit stays), and the client is told.</summary>
        static void ExpireMembership(Client client)
        {
            SCUserInfoMsg info = client.Player.Info;
            BaseItemInfo card = client.Player.Bag.Find(b => b.TemplateId == VipPrices[0].ItemId);
            if ((info.VipDiamond & 1 << (int)VipDiamond.RED) != 0 && card != null && ValidUntil(card.ValidTime) < Clock())
            {
                info.VipDiamond &= ~(1 << (int)VipDiamond.RED);
                client.Send(new SCExpireVIPMsg { VipDiamond = info.VipDiamond });
            }
        }

        // The VIP styles chosen on the VIP settings page (sent on leaving VMIP): kept with the player and told back.
        static void OnCSSetVipDecalMsg(Client client, CSSetVipDecalMsg msg)
        {
            SCUserInfoMsg info = client.Player.Info;
            info.VipDecalIds ??= new Dictionary<byte, int>();
            foreach (KeyValuePair<byte, int> decal in msg.DecalIds ?? new Dictionary<byte, int>())
            {
                info.VipDecalIds[decal.Key] = decal.Value;
            }
            client.Send(new SCSetVipDecalResultMsg { DecalIds = new Dictionary<byte, int>(info.VipDecalIds) });
        }

        // The VIP wardrobe: clothes that members wear without buying; this stand-in has none.
        static void OnCSQueryVipAlmirahVersionMsg(Client client, CSQueryVipAlmirahVersionMsg msg)
        {
            client.Send(new SCVipAlmirahVersionMsg { Version = 1 });
        }

        static void OnCSQueryVipAlmirahMsg(Client client, CSQueryVipAlmirahMsg msg)
        {
            client.Send(new SCVipAlmirahListMsg { Version = 1, StartIndex = msg.StartIndex, TotalSize = 0, Items = new List<MallItem>() });
        }

        // The compose rules: one activity whose goods are made of bag items (3 roses make a bouquet; 2 party
        // poppers and a rose make a horn), each good one detail of the activity.
        static readonly short ComposeActivityId = 1;
        static readonly List<ComposeActivityDetail> ComposeRules = new List<ComposeActivityDetail>
        {
            Rule(1, "Three roses make a bouquet.", 60105, new ComposeRequireItem { ItemId = 60103, ItemCount = 3 }),
            Rule(2, "Two party poppers and a rose make a horn.", 60101, new ComposeRequireItem { ItemId = 60102, ItemCount = 2 }, new ComposeRequireItem { ItemId = 60103, ItemCount = 1 }),
        };

        static ComposeActivityDetail Rule(short index, string desc, int prize, params ComposeRequireItem[] needs)
        {
            ComposeActivityDetail rule = new ComposeActivityDetail();
            rule.Index = index;
            rule.ComposeDesc = desc;
            rule.RequireItems = new List<ComposeRequireItem>(needs);
            rule.ItemPrizes = new List<ItemPrize> { new ItemPrize { ItemId = prize, Count = 1, ValidTimeType = (byte)EShopBuyTime.Forever } };
            rule.Total = 99;
            rule.DayTotal = 10;
            return rule;
        }

        static void OnCSComposeActivityVesionMsg(Client client, CSComposeActivityVesionMsg msg)
        {
            client.Send(new SCComposeActivityVesionMsg { ActivityCount = 1, ActivityVersion = 1 });
        }

        static void OnCSGetComposeActivityMsg(Client client, CSGetComposeActivityMsg msg)
        {
            SCComposeActivityMsg reply = new SCComposeActivityMsg { ActivityCount = 1, Index = msg.Index, ActivityList = new List<ComposeActivity>() };
            if (msg.Index == 0)
            {
                ComposeActivity activity = new ComposeActivity();
                activity.ActivityId = ComposeActivityId;
                activity.ActivityName = "Flower shop";
                activity.Description = "Make flowers and horns of your items.";
                activity.BeginTime = DateTimeOffset.Now.AddDays(-1).ToUnixTimeMilliseconds();
                activity.EndTime = DateTimeOffset.Now.AddDays(30).ToUnixTimeMilliseconds();
                activity.ItemIds = ComposeRules.ConvertAll(r => new ComposeItemIndex { Index = r.Index, ItemId = r.ItemPrizes[0].ItemId });
                reply.ActivityList.Add(activity);
            }
            client.Send(reply);
        }

        static void OnCSGetComposeActivityDetailMsg(Client client, CSGetComposeActivityDetailMsg msg)
        {
            ComposeActivityDetail rule = ComposeRules.Find(r => r.Index == msg.Index);
            if (rule != null)
            {
                short done;
                client.Player.Composed.TryGetValue(rule.Index, out done);
                rule.TotalCount = done;
                rule.DayCount = done;
                client.Send(new SCComposeActivityDetailMsg { ActivityId = msg.ActivityId, DetailInfo = rule });
            }
        }

        // Takes the rule's items from the bag (Count times) and gives its prize; refused when the bag lacks them.
        static void OnCSGetCollectExchangePrizeMsg(Client client, CSGetCollectExchangePrizeMsg msg)
        {
            // ComposeMgr names its compose activity; ActiveExchangeMgr's card exchange names none.
            if (msg.ActivityId == 0)
            {
                ActivityCardExchange(client, msg);
                return;
            }
            ComposeActivityDetail rule = ComposeRules.Find(r => r.Index == msg.Index);
            int times = Math.Max(1, (int)msg.Count);
            SCGetCollectExchangePrizeResultMsg reply = new SCGetCollectExchangePrizeResultMsg { ActivityId = msg.ActivityId, Index = msg.Index };
            reply.Result = rule != null && rule.RequireItems.TrueForAll(need => client.Player.Bag.Exists(b => b.TemplateId == need.ItemId && b.Count >= need.ItemCount * times));
            if (reply.Result)
            {
                foreach (ComposeRequireItem need in rule.RequireItems)
                {
                    TakeItem(client, client.Player.Bag.Find(b => b.TemplateId == need.ItemId), need.ItemCount * times);
                }
                List<BaseItemInfo> added = new List<BaseItemInfo>();
                foreach (ItemPrize prize in rule.ItemPrizes)
                {
                    added.Add(GiveItem(client.Player, prize.ItemId, prize.Count * times, -1));
                }
                client.Send(new SCAddBagItemsMsg { BaseItems = added });
                short done;
                client.Player.Composed.TryGetValue(rule.Index, out done);
                client.Player.Composed[rule.Index] = (short)(done + times);
            }
            if (rule != null)
            {
                short done;
                client.Player.Composed.TryGetValue(rule.Index, out done);
                reply.ExchangedCount = done;
                reply.ExchangeTotalCount = rule.Total;
                reply.DayExchangedCount = done;
                reply.DatExchangeTotalCount = rule.DayTotal;
            }
            client.Send(reply);
        }

        // The limit buy: one sale whose goods have a stock, shared by all players, paid like the mall's.
        static readonly List<LimitSaleItem> LimitSale = new List<LimitSaleItem>
        {
            new LimitSaleItem { ItemId = 60103, Count = 20, Price = 5, PriceType = 3, RemainTime = 48, Sex = 2 },
            new LimitSaleItem { ItemId = 60101, Count = 5, Price = 30, PriceType = 3, RemainTime = 48, Sex = 2 },
        };

        static void OnCSLimitSaleActivityMsg(Client client, CSLimitSaleActivityMsg msg)
        {
            LimitSaleActivity sale = new LimitSaleActivity { ActivityId = 1, Name = "Weekend sale", Description = "Roses and horns for less, while they last." };
            sale.LimitTime = new List<LimitSaleTime> { new LimitSaleTime { StartTime = DateTime.Now.ToString("yyyy-MM-dd"), EndTime = DateTime.Now.AddDays(2).ToString("yyyy-MM-dd") } };
            client.Send(new SCLimitSaleActivityMsg { LimitSaleActivity = new List<LimitSaleActivity> { sale } });
        }

        static void OnCSLimitSaleActivityItemMsg(Client client, CSLimitSaleActivityItemMsg msg)
        {
            client.Send(new SCLimitSaleActivityItemMsg { LimitSaleItems = new List<LimitSaleItem>(LimitSale) });
        }

        /// <summary>The server tip (message text 1020) of a limit buy asking for more than the stock holds.</summary>
        const short LimitStockShortLangId = 20;

        // Paid from the player's money; refused as a buy when the stock is short (system message 20) or the money too little (19, NO_MONEY).
        static void OnCSLimitSaleActivityBuyMsg(Client client, CSLimitSaleActivityBuyMsg msg)
        {
            LimitSaleItem goods = LimitSale.Find(g => g.ItemId == msg.ItemId);
            int count = Math.Max(1, msg.Count);
            SCUserInfoMsg info = client.Player.Info;
            int cost = goods == null ? 0 : goods.Price * count;
            int money = goods == null ? 0 : goods.PriceType == 0 ? info.RechargeIb : goods.PriceType == 1 ? info.Coupon : info.Point;
            if (goods == null || goods.Count < count || cost > money)
            {
                short tip = goods == null || goods.Count < count ? LimitStockShortLangId : (short)(MESSAGE_ID.NO_MONEY - 1000);
                client.Send(new SCOperResultMsg { OperType = ResultOperType.BUY_ITEM_FAILED, Result = 0, LangId = tip });
                return;
            }
            if (goods.PriceType == 0) info.RechargeIb -= cost;
            else if (goods.PriceType == 1) info.Coupon -= cost;
            else info.Point -= cost;
            goods.Count -= count;
            SendMoney(client);
            client.Send(new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { GiveItem(client.Player, goods.ItemId, count, -1) } });
            client.Send(new SCLimitSaleActivityBuyMsg());
            client.Send(new SCLimitSaleActivityItemMsg { LimitSaleItems = new List<LimitSaleItem>(LimitSale) });
        }

        // The gift of each VIP level (as the viplevel table names it): level 1 party poppers, 2 horns, 3 a necklace.
        static readonly int[][] VipLevelGifts = { null, new[] { 60102, 5 }, new[] { 60101, 5 }, new[] { 10104, 1 } };

        static void OnCSVipLevelPrizeMsg(Client client, CSVipLevelPrizeMsg msg)
        {
            SCVipLevelPrizeMsg reply = new SCVipLevelPrizeMsg { Id = msg.Id, ItemPrizeList = new List<ItemPrize>(), NumberPrizeList = new List<NumberPrize>() };
            if (msg.Id > 0 && msg.Id < VipLevelGifts.Length)
            {
                reply.ItemPrizeList.Add(new ItemPrize { ItemId = VipLevelGifts[msg.Id][0], Count = VipLevelGifts[msg.Id][1], ValidTimeType = (byte)EShopBuyTime.Forever });
            }
            client.Send(reply);
        }

        // A level's gift goes to a player of that VIP level or higher, once.
        static void OnCSVipGetLevelPrizeMsg(Client client, CSVipGetLevelPrizeMsg msg)
        {
            SCUserInfoMsg info = client.Player.Info;
            bool ok = msg.Id > 0 && msg.Id < VipLevelGifts.Length && info.VipLevel >= msg.Id && !client.Player.VipGiftsTaken.Contains(msg.Id);
            if (ok)
            {
                client.Player.VipGiftsTaken.Add(msg.Id);
                client.Send(new SCAddBagItemsMsg { BaseItems = new List<BaseItemInfo> { GiveItem(client.Player, VipLevelGifts[msg.Id][0], VipLevelGifts[msg.Id][1], -1) } });
            }
            client.Send(new SCVipGetLevelPrizeMsg { Id = msg.Id, Result = ok ? 1 : 0 });
        }

        // The VIP liveness tasks' prizes (by the activitytask row's ID) and the red member's opening gift: the stand-in's own.
        static readonly Dictionary<int, int[]> LivenessGifts = new Dictionary<int, int[]> { { 1, new[] { 60103, 2 } }, { 2, new[] { 60102, 3 } } };

        static List<ItemPrize> RedMemberGift(Player player)
        {
            // Goods of the member's sex (baseavatar's ESex, as the player's: 1 female, 0 male).
            return new List<ItemPrize> { new ItemPrize { ItemId = player.Info.Sex == 1 ? 10104 : 10204, Count = 1, ValidTimeType = (byte)EShopBuyTime.Forever } };
        }

        static SCVipPrizeInfoMsg LivenessPrize(int id)
        {
            SCVipPrizeInfoMsg reply = new SCVipPrizeInfoMsg { Id = id, ItemPrizeList = new List<ItemPrize>(), NumberPrizeList = new List<NumberPrize>() };
            if (LivenessGifts.TryGetValue(id, out int[] gift))
            {
                reply.ItemPrizeList.Add(new ItemPrize { ItemId = gift[0], Count = gift[1], ValidTimeType = (byte)EShopBuyTime.Forever });
            }
            return reply;
        }

        static void OnCSVipQueryPrizeInfoMsg(Client client, CSVipQueryPrizeInfoMsg msg)
        {
            client.Send(LivenessPrize(msg.Id));
        }

        // A liveness task's prize goes to a VIP player whose task is done today (the row's day counter CountID, with the time
        // online since sign-in for a time task), once a day: the row's byte day counter RewardCountID marks it taken.
        static void OnCSVipGetPrizeInfoMsg(Client client, CSVipGetPrizeInfoMsg msg)
        {
            SCUserInfoMsg info = client.Player.Info;
            ActivityTask task = (ReadTable(new ActivityTaskArray(), "activitytask").VActivityTask ?? new List<ActivityTask>()).Find(t => t.ID == msg.Id);
            List<int> done = info.IntDayLoopCounterList ?? new List<int>();
            List<short> taken = info.ByteDayLoopCounterList ?? (info.ByteDayLoopCounterList = new List<short>());
            int value = task == null ? 0 : (task.CountID < done.Count ? done[task.CountID] : 0)
                + (task.TaskType == 0 ? (int)(Clock() - client.Player.SignedIn).TotalSeconds : 0);
            bool ok = task != null && LivenessGifts.ContainsKey(msg.Id) && info.VipLevel >= 1 && value >= task.CompleteCount
                && (task.RewardCountID >= taken.Count || taken[task.RewardCountID] == 0);
            if (ok)
            {
                AddDayCounter(client, task.RewardCountID, 1);
                GivePrizes(client, new List<NumberPrize>(), LivenessPrize(msg.Id).ItemPrizeList);
            }
            client.Send(new SCVipGetPrizeInfoMsg { Id = msg.Id, Result = ok ? 1 : 0 });
        }

        static void OnCSVipQueryRedPrizeMsg(Client client, CSVipQueryRedPrizeMsg msg)
        {
            client.Send(new SCVipQueryRedPrizeMsg { ItemPrizeList = RedMemberGift(client.Player), NumberPrizeList = new List<NumberPrize>() });
        }

        // The opening gift goes to a player who has been a red member, once: the user flag basecfg MemberCfg names marks it
        // taken. The client waits for no answer but the flag and the gift.
        static void OnCSVipGetRedPrizeMsg(Client client, CSVipGetRedPrizeMsg msg)
        {
            Player player = client.Player;
            MemberCfg cfg = ReadTable(new BaseCfg(), "basecfg").MemberCfg;
            if (cfg == null || (player.Info.VipDiamond & 1 << (int)VipDiamond.RED + 16) == 0 || HasFlag(player, cfg.RedMemberOpenAwardFlag))
            {
                return;
            }
            SetFlag(player, cfg.RedMemberOpenAwardFlag);
            client.Send(new SCUpdateCharPropertyMsg { Flags = player.Info.Flags });
            GivePrizes(client, new List<NumberPrize>(), RedMemberGift(player));
        }

        // ---------------- the score mall ----------------

        // A check code for a mail or an order: no mail leaves this machine, so the code is written to the
        // server's log, where the person running it reads it.
        static string MailedCode(string to)
        {
            string code = new Random().Next(1000, 10000).ToString();
            Console.WriteLine("mail to " + to + ": check code " + code);
            return code;
        }

        static void OnCSEmailCheckCodeMsg(Client client, CSEmailCheckCodeMsg msg)
        {
            client.Player.MailToBind = msg.Email;
            client.Player.MailCode = MailedCode(msg.Email);
            client.Send(new SCEmailCheckCodeMsg());
        }

        // The mail is bound when the code is the one mailed to it.
        static void OnCSBindEmailMsg(Client client, CSBindEmailMsg msg)
        {
            Player player = client.Player;
            bool ok = player.MailCode != null && msg.CheckCode == player.MailCode && msg.Email == player.MailToBind;
            if (ok)
            {
                player.Info.BindEmail = msg.Email;
                player.MailCode = null;
                client.Send(new SCUpdateCharPropertyMsg { BindEmail = msg.Email });
            }
            client.Send(new SCBindEmailMsg { Result = ok ? 1 : 0 });
        }

        // An order for a score good; its check code goes to the bound mail.
        static void OnCSBuyPointItemMsg(Client client, CSBuyPointItemMsg msg)
        {
            Player player = client.Player;
            Goods g = Catalogue.Find(c => c.First == (byte)EFirstCategory.Score && c.Item.ItemId == msg.PointItem);
            if (g == null)
            {
                return;
            }
            PointOrderInfo order = new PointOrderInfo();
            order.OrderId = (int)(msg.OrderId != 0 ? msg.OrderId : ++player.LastInstanceId);
            order.CreateTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            order.CostPoint = g.Item.ForeverCurrencyCount;
            order.Status = (int)PointOrderStatus.INIT;
            player.PendingOrder = order;
            // The order is the player's from now on (listed not done, with Appeal, until its code settles it).
            player.PointOrders.Add(order);
            player.OrderCode = MailedCode(player.Info.BindEmail);
            client.Send(new SCPointOrderIdMsg { OrderId = order.OrderId });
        }

        // The order's code: the points are taken and the order recorded; a wrong code is told and the order waits.
        static void OnCSPointOrderCheckMsg(Client client, CSPointOrderCheckMsg msg)
        {
            Player player = client.Player;
            PointOrderInfo order = player.PendingOrder;
            SCPointOrderCheckMsg reply = new SCPointOrderCheckMsg { OrderId = msg.OrderId };
            if (order == null || order.OrderId != msg.OrderId || msg.CheckCode != player.OrderCode)
            {
                reply.ErrorCode = PointMallErrorCode.ORDER_CODE_ERROR;
            }
            else if (order.CostPoint > player.Info.Point)
            {
                reply.ErrorCode = PointMallErrorCode.JNET_RECHARGE_FAILE;
                order.Status = (int)PointOrderStatus.RECHARGE_FAILE;
                player.PendingOrder = null;
            }
            else
            {
                player.Info.Point -= order.CostPoint;
                order.Status = (int)PointOrderStatus.SUCCESS;
                player.PendingOrder = null;
                reply.Result = 1;
                SendMoney(client);
            }
            client.Send(reply);
        }

        static void OnCSQueryPointOrderMsg(Client client, CSQueryPointOrderMsg msg)
        {
            client.Send(new SCPointOrderMsg { Orders = new List<PointOrderInfo>(client.Player.PointOrders) });
        }

        // An order not settled (not done, or its mail or code failed) is appealed: it waits for the staff (APPEAL); another
        // order keeps its status.
        static void OnCSPointOrderAppealMsg(Client client, CSPointOrderAppealMsg msg)
        {
            Player player = client.Player;
            PointOrderInfo order = player.PointOrders.Find(o => o.OrderId == msg.OrderId);
            PointOrderStatus[] open = { PointOrderStatus.INIT, PointOrderStatus.SEND_MAIL_FAILE, PointOrderStatus.DISCARD, PointOrderStatus.SEND_CHECK_CODE_FAILE };
            if (order != null && Array.IndexOf(open, (PointOrderStatus)order.Status) >= 0)
            {
                order.Status = (int)PointOrderStatus.APPEAL;
                player.PendingOrder = player.PendingOrder == order ? null : player.PendingOrder;
            }
            client.Send(new SCPointOrderAppealMsg { OrderId = msg.OrderId, Status = order != null ? order.Status : (int)PointOrderStatus.DISCARD });
        }

        // The points the server still gives out today (shown on the score mall).
        static void OnCSServerPointLimitMsg(Client client, CSServerPointLimitMsg msg)
        {
            client.Send(new SCServerPointLimitMsg { LimitPoint = 10000 });
        }
    }
}
