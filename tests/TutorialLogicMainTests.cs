/*
 * Checks how TutorialLogicMain opens, skips and finishes tutorial lines, and which unfinished
 * tutorial it opens first. Tutorial lines are written as thrift tables into the scene's XmlLoader.
 * Forget then clears the logic's static instance, so the next GetInstance builds one that sees
 * those tables. The finished tutorials are a PlayerPrefs string under RRM_TUTORIAL_FLAG; the tests
 * read it first and compare against it or put it back.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TutorialLogicMainTests
{
    // Tutorials 1, 2, 3 come up in the order of their UI counters 5, 3, 1; the logic takes this scene's loader when first used.
    private static void Scene()
    {
        DanceScene.Build(new ScoreOption());
        XmlLoader loader = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        TutorialLineArray table = new TutorialLineArray();
        table.VTutorialLine = new List<TutorialLine> { Line(1, 5), Line(2, 3), Line(3, 1) };
        loader.ParseThriftTutorialLine(TestDataLoader.Bytes(table));
        Forget();
    }

    private static TutorialLine Line(int id, int counter)
    {
        TutorialLine line = new TutorialLine();
        line.NId = id;
        line.NUiCounter = counter;
        return line;
    }

    private static void Forget()
    {
        // The static instance is cleared through reflection, because GetInstance keeps handing
        // back the same object once it has been built.
        typeof(TutorialLogicMain).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    // Skip on a tutorial's page shows the line the client configuration names for it, whose Finish ends the tutorial.
    [Fact]
    public void SkipShowsTheSkipLineWhoseFinishEndsTheTutorial()
    {
        // Port 0 lets the system pick a free loopback port for the sign-in.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            XmlLoader xml = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
            TutorialLine page = Line(1, 1);
            // NSkip gives the page a Skip button. SkipID 100 below names the line shown when it is
            // pressed.
            page.NSkip = 1;
            page.SzInfo_M = page.SzInfo_F = "First page";
            TutorialLine skip = Line(100, 0);
            skip.NBtnType = 1;
            skip.SzInfo_M = skip.SzInfo_F = "Skipped";
            TutorialLine exist = Line(102, 0);
            // This line points at an existing widget by its path; the StartBtn at that path is
            // created further down, after the skip run.
            exist.NBtnType = (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_EXIST;
            exist.NeedDetail = 1;
            exist.SzWidgetName = "/StartBtn";
            foreach (TutorialLine line in new[] { page, skip, exist })
            {
                line.NUiId = -1;
                line.NChatBox = 1;
                line.M_ActionID = line.F_ActionID = new List<int>();
            }
            TutorialLineArray table = new TutorialLineArray();
            table.VTutorialLine = new List<TutorialLine> { page, skip, exist };
            xml.ParseThriftTutorialLine(TestDataLoader.Bytes(table));
            ClientCfg cfg = new ClientCfg();
            cfg.tutorialConfig = new TutorialConfig();
            cfg.tutorialConfig.SkipID = 100;
            xml.ParseThriftClientCfg(TestDataLoader.Bytes(cfg));
            AvatarSettings coach = new AvatarSettings();
            coach.nSex = 1;
            GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().TutorialAvatar = new InitAvatar { vAvatar = new List<AvatarSettings> { coach } };
            Forget();

            const string dialog = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/TutorialMain(Clone)/Dialog";
            // The saved string is read before the run; each shown page then adds an underscore and
            // its id, so pages 1 and 100 add "_1_100".
            string flag = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG);
            Assert.True(TutorialLogicMain.GetInstance().CreateTutorial(1, false));
            // RunUntil runs frames until the tutorial's UI has loaded and the Skip button exists.
            ClientLoginTests.RunUntil(() => GameObject.Find(dialog + "/SkipBtn") != null);
            GameObject.Find(dialog + "/SkipBtn").SendMessage("OnClick");
            ClientLoginTests.RunUntil(() => GameObject.Find(dialog + "/FinishBtn") != null);
            Assert.Equal("Skipped", GameObject.Find(dialog + "/InfoLabel").GetComponent<UILabel>().text);
            // Each page is shown once, with its UI loaded: the finished list gains each page's id once.
            Assert.Equal(flag + "_1_100", ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG));

            GameObject.Find(dialog + "/FinishBtn").SendMessage("OnClick");
            // Finish removes the whole dialog object, after which the logic no longer reports a
            // running tutorial.
            ClientLoginTests.RunUntil(() => GameObject.Find(dialog) == null);
            Assert.False(TutorialLogicMain.GetInstance().IsDoingTutorial());

            // A line on an existing button: the logic button over it takes on its collider and tints it; the button keeps its own tint.
            GameObject start = new GameObject("StartBtn");
            start.transform.parent = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel").transform;
            start.AddComponent<UIButtonMessage>();
            start.AddComponent<BoxCollider>().size = new Vector3(200f, 80f, 0f);
            GameObject back = new GameObject("Background");
            back.transform.parent = start.transform;
            start.AddComponent<UIButton>().tweenTarget = back;
            Assert.True(TutorialLogicMain.GetInstance().CreateTutorial(102, false));
            const string logic = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/TutorialDetail102(Clone)/LogicButtonParent/LogicBtn102";
            ClientLoginTests.RunUntil(() => GameObject.Find(logic) != null);
            GameObject hole = GameObject.Find(logic);
            // The button parts are added to the logic button before ShowTutorial runs again, so
            // the collider size and tint target are set on them.
            hole.AddComponent<UIButtonMessage>();
            hole.AddComponent<UIButton>();
            TutorialLogicMain.GetInstance().ShowTutorial(102);
            // The 200 by 80 collider of StartBtn is copied onto the logic button, and its tint
            // target becomes StartBtn itself.
            Assert.Equal(new Vector3(200f, 80f, 0f), hole.GetComponent<BoxCollider>().size);
            Assert.Same(start, hole.GetComponent<UIButton>().tweenTarget);
            Assert.Same(back, start.GetComponent<UIButton>().tweenTarget);
        }
        finally
        {
            Forget();
            PlayerChatTests.SignOut(listener);
        }
    }

    // The first tutorial by UI counter that is not among the saved finished ones; none when all are finished.
    [Fact]
    public void TheFirstUnfinishedTutorialByUiCounterOpens()
    {
        Scene();
        // The finished list is kept, to be put back afterwards. When it was empty, the key is
        // deleted as well, so no entry is left where there was none.
        string saved = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG);
        try
        {
            // Ordered by UI counter (1, 3, 5) the tutorials come as 3, 2, 1. With 3 finished, the
            // first unfinished one is 2.
            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG, "_3");
            Assert.Equal(2, TutorialLogicMain.GetInstance().CheckTutoOpen(new List<int> { 1, 2, 3 }));

            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG, "_3_1_2");
            // All three are finished, so 0 is returned.
            Assert.Equal(0, TutorialLogicMain.GetInstance().CheckTutoOpen(new List<int> { 1, 2, 3 }));
        }
        finally
        {
            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG, saved);
            if (saved.Length == 0)
            {
                PlayerPrefs.DeleteKey("RRM_TUTORIAL_FLAG");
            }
            Forget();
            DanceScene.Clear();
        }
    }
}
