using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The first scene as the start program builds it, for the dance modes' tests that reach MusicDemoMain:
// GlobalScriptInstanceMgr is pointed at this scene's objects (and at none after Clear), as
// TestDataLoader does for the data loader alone; the loader gets the score option table the test gives.
static class DanceScene
{
    public static MusicDemoMain Build(ScoreOption option)
    {
        EngineLoop.Reset();
        // The asset loader's queues are static: loads that an earlier scene asked for are dropped, as a new process has none.
        typeof(AssetLoader).GetField("m_bIsInitAssetLoad", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        // The screens and the UI asset manager find the scene's objects once, into statics: found again in this scene.
        typeof(GUIBase).GetField("m_bIsInit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        typeof(UIAssetManager).GetField("m_bIsInitData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Player.Scene.Build();
        typeof(GlobalScriptInstanceMgr).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null)
            .Invoke(GlobalScriptInstanceMgr.Instance, null);
        Player.Scene.Run(1);
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        XmlLoader xml = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loader);
        xml.ParseThriftScoreOption(TestDataLoader.Bytes(option));
        return GlobalScriptInstanceMgr.Instance._MusicMain;
    }

    public static void Clear()
    {
        // The event handlers that this scene's screens registered when their views loaded go with the scene.
        IDictionary handlers = (IDictionary)typeof(EventMgr).GetField("m_mapHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EventMgr.Instance);
        foreach (List<HandleEvent> list in handlers.Values)
        {
            list.RemoveAll(h => h.Target is GUIBase);
        }
        // So is the channel SDK's sign-in that the scene's login screen asked for.
        UcChannelLogic.Instance.m_Sid = null;
        DynamicLogicMain.Instance.ClearDynData();
        TestDataLoader.Remove();
    }
}
