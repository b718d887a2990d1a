using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using ZenmeTec;

// Gives the code under test the game's data loader as the first scene holds it: a ClientDataLoader
// on /CommonScript/GameLogic, which GlobalScriptInstanceMgr (and Bag) find when they are first used,
// so GlobalScriptInstanceMgr is pointed at it (and at none after Remove). Its tables are filled from
// thrift-encoded arrays.
static class TestDataLoader
{
    public static XmlLoader Install()
    {
        EngineLoop.Reset();
        GameObject gameLogic = new GameObject("GameLogic");
        gameLogic.transform.parent = new GameObject("CommonScript").transform;
        ClientDataLoader loader = gameLogic.AddComponent<ClientDataLoader>();
        FindObjects();
        return (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loader);
    }

    public static void Remove()
    {
        EngineLoop.Reset();
        FindObjects();
    }

    internal static void FindObjects()
    {
        typeof(GlobalScriptInstanceMgr).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null)
            .Invoke(GlobalScriptInstanceMgr.Instance, null);
    }

    public static MemoryStream Bytes(Thrift.Protocol.TBase table)
    {
        return new MemoryStream(ClientThriftSerialize.Serialize(table));
    }

    public static void Messages(XmlLoader loader, params string[] idAndText)
    {
        MessageTxtArray table = new MessageTxtArray();
        table.VMessageTxt = new List<MessageTxt>();
        for (int i = 0; i + 1 < idAndText.Length; i += 2)
        {
            MessageTxt row = new MessageTxt();
            row.NId = int.Parse(idAndText[i]);
            row.SzMessage = idAndText[i + 1];
            table.VMessageTxt.Add(row);
        }
        loader.ParseThriftMessageTxt(Bytes(table));
    }

    public static List<FuncParam> Params(params int[] values)
    {
        List<FuncParam> lstParam = new List<FuncParam>();
        foreach (int value in values)
        {
            FuncParam param = new FuncParam();
            param.NParam = value;
            lstParam.Add(param);
        }
        return lstParam;
    }
}
