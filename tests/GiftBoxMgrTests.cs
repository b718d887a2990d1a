/*
 * Tests the gift box manager. Using a box sends a look request to a loopback server, and a
 * treasure-box result, whether received over the socket or handed in directly, becomes the award
 * list. Scene puts item 301, named Rose, into the data loader's table, so awards take the item's
 * name from there. Reply builds a result with one item prize of 2 and a money prize of 10 for each
 * type given.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class GiftBoxMgrTests
{
    // The first scene with one base item in the loader's table.
    private static void Scene()
    {
        DanceScene.Build(new ScoreOption());
        BaseItem row = new BaseItem();
        row.NId = 301;
        row.SzName = "Rose";
        BaseItemArray table = new BaseItemArray();
        table.VBaseItem = new List<BaseItem> { row };
        // The item table lives in the client loader's private m_Loader, reached by reflection so
        // the row can be parsed into it.
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        ((XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loader))
            .ParseThriftBaseItem(TestDataLoader.Bytes(table));
    }

    private static SCTreaBoxResultMsg Reply(int itemId, params NumberType[] money)
    {
        SCTreaBoxResultMsg msg = new SCTreaBoxResultMsg();
        ItemPrize item = new ItemPrize();
        item.ItemId = itemId;
        item.Count = 2;
        msg.ItemPrizes = new List<ItemPrize> { item };
        msg.MoneyPrizes = new List<NumberPrize>();
        foreach (NumberType type in money)
        {
            NumberPrize prize = new NumberPrize();
            prize.Numbertype = type;
            prize.Count = 10;
            msg.MoneyPrizes.Add(prize);
        }
        return msg;
    }

    // The box's state lives in the singleton: a fresh one for the next test.
    private static void Forget()
    {
        typeof(GiftBoxMgr).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    // Using a box asks the server for its content; the server's answer is what the popup lists.
    [Fact]
    public void UsingABoxAsksTheServerAndItsAnswerIsListed()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Scene();
            // The client logs in through the scene's ClientLogin component to this listener, which
            // hands back the server side of the socket.
            Socket server = ClientLoginTests.LoginTo(GameObject.Find("/CommonScript/ClientNetwork").GetComponent<ClientLogin>(), listener);

            GiftBoxMgr.Instance.ShowGiftBoxUI(301, 9001);
            List<byte> received = new List<byte>();
            byte[] buffer = new byte[4096];
            short msgType = 0;
            byte[] body = null;
            // Socket bytes collect in received until ReadFrame can parse a whole frame. Once body
            // is set, the condition stays true without reading again.
            ClientLoginTests.RunUntil(() =>
            {
                while (server.Available > 0)
                {
                    received.AddRange(new ArraySegment<byte>(buffer, 0, server.Receive(buffer)));
                }
                return body != null || SocketClient.ReadFrame(received, out msgType, out body);
            });
            Assert.Equal(CSMessageHelper.getMessageType(typeof(CSLookTreaBoxMsg)), msgType);
            CSLookTreaBoxMsg cs = new CSLookTreaBoxMsg();
            ClientThriftSerialize.DeSerialize(cs, body);
            Assert.Equal(301, cs.ItemId);

            // The reply carries only the item id; the name checked below comes from the table
            // Scene loaded.
            server.Send(SocketClient.BuildFrame(SCMessageType.SC_TREA_BOX_RESULT_MSG, Reply(301)));
            ClientLoginTests.RunUntil(() => GiftBoxMgr.Instance.GetGiftBoxAward().Count == 1);
            Assert.Equal("Rose", GiftBoxMgr.Instance.GetGiftBoxAward()[0].name);
        }
        finally
        {
            listener.Stop();
            Forget();
            ClientLoginTests.CleanUp();
            DanceScene.Clear();
        }
    }

    // Money prizes come before item prizes, numbered from 1; a null reply keeps the last one.
    [Fact]
    public void MoneyPrizesAreListedFirstAndANullReplyKeepsTheLastOne()
    {
        Scene();
        try
        {
            GiftBoxMgr.Instance.Recv_QueryGiftBoxAward(Reply(301, NumberType.EXP, NumberType.POP));
            GiftBoxMgr.Instance.Recv_QueryGiftBoxAward(null);

            List<CourseAwardItem> list = GiftBoxMgr.Instance.GetGiftBoxAward();
            // EXP and POP come first, with ids 1 and 2 and count 10 each; the Rose item comes
            // last, with id 3 and count 2.
            Assert.Equal(new long[] { 1, 2, 3 }, list.ConvertAll(a => a.UniqueId).ToArray());
            Assert.Equal(new[] { 10, 10, 2 }, list.ConvertAll(a => a.count).ToArray());
            Assert.Equal("Rose", list[2].name);
        }
        finally
        {
            Forget();
            DanceScene.Clear();
        }
    }
}
