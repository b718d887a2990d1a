/*
 * Tests for the dance modes. Each builds the first scene with DanceScene.Build, then feeds it
 * tables and server messages as the running client would get them. Tables are parsed from Thrift
 * bytes made by TestDataLoader.Bytes into the data loader's private XmlLoader, which is read by
 * reflection. Server messages go through ClientNetwork's private ProcessMsg via Receive, which
 * other test classes call too. Each test checks the resulting state or screen objects and ends
 * with DanceScene.Clear, inside finally where it made screens or objects of its own.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// Dancing as the start program runs it: the song list of a mode, a dynamic song that ends by
// itself, and the result with its level-up coming from the server.
public class DanceJobTests
{
    /// <summary>
    /// A one-star level whose display time is the given string; Song uses "0" for each level it
    /// leaves out and "0:30" for the easy traditional one.
    /// </summary>
    static MusicLevelInfo Level(string displayTime)
    {
        MusicLevelInfo level = new MusicLevelInfo();
        level.M_nStarLevel = 1;
        level.M_szDisplayTime = displayTime;
        return level;
    }

    // A song whose traditional chart has the easy level only when traditional is true; none of the dynamic levels.
    static MusicListTabLine Song(short id, string name, EMusicType filter, bool traditional)
    {
        MusicListTabLine song = new MusicListTabLine();
        song.M_wId = id;
        song.M_szName = name;
        song.M_sFilter = filter;
        // The prefab name is the lower-cased name, so "Moonlight" gives "moonlight".
        song.M_PrefabsName = name.ToLower();
        // This one list of four "0" levels is shared by every chart the song leaves out, including
        // the two-key traditional chart when traditional is false.
        List<MusicLevelInfo> none = new List<MusicLevelInfo> { Level("0"), Level("0"), Level("0"), Level("0") };
        // Only the first slot of the Trd2 chart has a real time, so song 3 of the list test has no
        // traditional level at all.
        song.M_sTrd2LevelInfo = traditional ? new List<MusicLevelInfo> { Level("0:30"), Level("0"), Level("0"), Level("0") } : none;
        song.M_sTrd4LevelInfo = none;
        song.M_sDynLevelInfo = none;
        song.LvsTraLevelInfo = none;
        song.LvsDynLevelInfo = none;
        return song;
    }

    /// <summary>
    /// ClientNetwork's private message handler, looked up once so Receive can hand it messages as
    /// if they came off the network.
    /// </summary>
    static readonly MethodInfo ProcessMsg = typeof(ClientNetwork).GetMethod("ProcessMsg", BindingFlags.NonPublic | BindingFlags.Instance);

    /// <summary>
    /// Wraps msg and its SCMessageType code in a ThriftSCMessage and passes it to the ClientNetwork
    /// component on /CommonScript/ClientNetwork. Find gives null before a scene is built, so the
    /// call needs DanceScene.Build first.
    /// </summary>
    internal static void Receive(Thrift.Protocol.TBase msg, short type)
    {
        GameObject net = GameObject.Find("/CommonScript/ClientNetwork");
        ProcessMsg.Invoke(net.GetComponent<ClientNetwork>(), new object[] { new ThriftSCMessage(type, msg) });
    }

    // The traditional mode's list holds the songs with a traditional chart, under All and under their own filter.
    [Fact]
    public void SongListOfAModeHoldsTheSongsWithItsChartAndTheFilterNarrowsIt()
    {
        DanceScene.Build(new ScoreOption());
        // The private XmlLoader behind the data loader, where the song list below is parsed from
        // serialized bytes.
        XmlLoader tables = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        MusicListArray songs = new MusicListArray();
        songs.VMusic = new List<MusicListTabLine>
        {
            Song(1, "Moonlight", EMusicType.Chn, true),
            Song(2, "City", EMusicType.EurUsa, true),
            Song(3, "Dynamic only", EMusicType.EurUsa, false),
        };
        tables.ParseThriftMusicList(TestDataLoader.Bytes(songs));
        // The mode is set before InitData, so the lists it fills are the traditional ones: songs 1
        // and 2 have a Trd2 easy level, song 3 has none.
        SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_TRADITIONAL;

        SelectMuscMgr.Instance.InitData();

        // Under All both traditional songs in table order, 1 then 2. Under EurUsa only song 2,
        // since song 3 is EurUsa but has no traditional chart.
        Assert.Equal(new short[] { 1, 2 }, SelectMuscMgr.Instance.GetMusicDataLst(EMusicType.All).ConvertAll(s => s.M_wId));
        Assert.Equal(new short[] { 2 }, SelectMuscMgr.Instance.GetMusicDataLst(EMusicType.EurUsa).ConvertAll(s => s.M_wId));
        // SelectMuscMgr is reached through a static Instance, so its song data is dropped here
        // along with the scene.
        SelectMuscMgr.Instance.DestoryData();
        DanceScene.Clear();
    }

    // The dynamic mode goes on to the next section when one ends, and the song ends with its last section.
    [Fact]
    public void DynamicSongEndsWhenItsLastSectionEnds()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        main.DanceMode = EDanceMode.DANCE_MODE_DYNAMIC;
        // Two sections whose end times read as milliseconds against m_fMusicCurTime in seconds:
        // 1.5 passes the input's 1000 but not the rest's 2000.
        ActiveSectionInfo input = new ActiveSectionInfo();
        input.eType = ESectionType.ESectionType_Input;
        input.nEndTime = 1000;
        // An empty input array, so the input section has no notes to judge.
        input.vInput = new ActiveNoteInputData[0];
        ActiveSectionInfo rest = new ActiveSectionInfo();
        rest.eType = ESectionType.ESectionType_Rest;
        rest.nEndTime = 2000;
        DynInputData data = new DynInputData();
        data.vSection = new[] { input, rest };
        DynamicLogicMain.Instance.DynData = data;
        // InitDynMode is called after DynData is set, so it starts on these two sections.
        DynamicLogicMain.Instance.InitDynMode();

        main.m_fMusicCurTime = 1.5f;
        // At 1.5 s the input section is over. SectionIndex moves to 1, the rest section, and the
        // song is not yet waiting to end.
        DynamicLogicMain.Instance.UpdateDynMode(0f);
        Assert.Equal(1, main.SectionIndex);
        Assert.NotEqual(EAthleticsState.END_STATE_WAIT, main.GetAthleticsState());

        main.m_fMusicCurTime = 2.5f;
        // At 2.5 s the last section is over too, so the state turns to END_STATE_WAIT.
        DynamicLogicMain.Instance.UpdateDynMode(0f);
        Assert.Equal(EAthleticsState.END_STATE_WAIT, main.GetAthleticsState());
        // SectionIndex is reset by hand, as DanceScene.Clear does not touch it.
        main.SectionIndex = 0;
        DanceScene.Clear();
    }

    // The server's result gives the dancer's counts, experience and money; its level-up raises the level and opens the level-up screen.
    [Fact]
    public void ResultFromTheServerGivesExperienceAndMoneyAndItsLevelUpOpensTheLevelUpScreen()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        // The scene's own table loads are over before the test's tables go in.
        Player.Scene.Run(120);
        XmlLoader tables = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        LevelArray levels = new LevelArray();
        levels.VLevel = new List<Level>();
        // Two level rows with NExp 100 * i: level 1 needs 100 and level 2 needs 200, so the table
        // holds the level 2 that the level-up names.
        for (int i = 1; i <= 2; i++)
        {
            Level level = new Level();
            level.NLevel = i;
            level.NExp = 100 * i;
            levels.VLevel.Add(level);
        }
        tables.ParseThriftLevel(TestDataLoader.Bytes(levels));
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        // The controlled player's CharId 7 and name "Dancer" match the PartnerInfo and the mark's
        // Name, so the result's marks land on the dancer's own data.
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        control.ControlPlayer.PlayerName = "Dancer";
        control.ControlPlayer.Level = 1;
        PartnerInfo self = new PartnerInfo();
        self.CharId = 7;
        self.Name = "Dancer";
        main.SetPartnersData(new List<PartnerInfo> { self });
        main.DanceMode = EDanceMode.DANCE_MODE_TRADITIONAL;

        DanceMarkInfo mark = new DanceMarkInfo();
        mark.Name = "Dancer";
        mark.Mark = 4800;
        mark.PerfectCount = 4;
        mark.MissCount = 1;
        SCDanceMarkResultMsg result = new SCDanceMarkResultMsg();
        result.Marks = new List<DanceMarkInfo> { mark };
        result.Exp = 60;
        result.Coupon = 20;
        // The result brings experience 60 and coupon 20, which main keeps as CurrGameExp and
        // CurrGameCoupon.
        Receive(result, SCMessageType.SC_DANCE_MARK_RESULT_MSG);
        SCLevelUpMsg levelUp = new SCLevelUpMsg();
        levelUp.SourceLevel = 1;
        levelUp.CurrentLevel = 2;
        Receive(levelUp, SCMessageType.SC_LEVEL_UP_MSG);
        // Ten frames let the level-up screen, LevUp(Clone), load before it is looked for.
        Player.Scene.Run(10);

        Assert.Equal(60, main.CurrGameExp);
        Assert.Equal(20, main.CurrGameCoupon);
        Assert.Equal(4, main.GetDancePlayerDataSelf().MarkInfo.PerfectCount);
        Assert.Equal(2, control.ControlPlayer.Level);
        Assert.NotNull(GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/LevUp(Clone)/LevUpView"));
        // LevUpWithUIMgr is cleared by hand, as DanceScene.Clear does not reach it.
        LevUpWithUIMgr.Instance.Clear();
        DanceScene.Clear();
    }

    // The dance's common layer holds the prop bar of the traditional modes apart from the dynamic modes' one.
    [Fact]
    public void CommonLayerKeepsTheTraditionalPropsOutOfTheDynamicPropsPlace()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;
        try
        {
            // The common layer opens as a child screen, and its creation takes frames, so the test
            // waits on IsUICreated.
            ui.CreateUI(GUIDefines.UI_ASSET_ID.AthleticsPublicUI, GUIBase.EUIShowType.Child);
            ClientLoginTests.RunUntil(() => ui.IsUICreated(GUIDefines.UI_ASSET_ID.AthleticsPublicUI));

            // The screen's two prop bar parents must be different objects: the dynamic one named
            // AthleticesPropsD, the traditional one AthleticesPropsT, spelled as in the scene.
            Assert.Equal("AthleticesPropsD", ui.AthleticsPublicUI.DyParent.name);
            Assert.Equal("AthleticesPropsT", ui.AthleticsPublicUI.TrdtParent.name);
        }
        finally
        {
            ui.DestroyUI(GUIDefines.UI_ASSET_ID.AthleticsPublicUI);
            Player.Scene.Run(5);
            DanceScene.Clear();
        }
    }

    // A room's song: every dancer on the stage gets his own marks from the room's result, found by name.
    [Fact]
    public void RoomResultGivesEachDancerHisMarks()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        control.ControlPlayer.PlayerName = "Host";
        List<PartnerInfo> partners = new List<PartnerInfo>();
        // Host gets CharId 7, the controlled player, and Guest gets 8, from 7 + i.
        string[] names = { "Host", "Guest" };
        for (int i = 0; i < names.Length; i++)
        {
            PartnerInfo partner = new PartnerInfo();
            partner.CharId = 7 + i;
            partner.Name = names[i];
            partners.Add(partner);
        }
        main.SetPartnersData(partners);
        main.DanceMode = EDanceMode.DANCE_MODE_TRADITIONAL;

        SCDanceMarkResultMsg result = new SCDanceMarkResultMsg();
        result.Marks = new List<DanceMarkInfo>();
        int[] points = { 1200, 6000 };
        // The marks go in reverse order. Pass 0 adds Guest's 6000 with Rank 1, and pass 1 adds
        // Host's 1200 with Rank 2, so matching by list order would give each dancer the other's
        // marks.
        for (int i = 0; i < names.Length; i++)
        {
            DanceMarkInfo mark = new DanceMarkInfo();
            mark.Name = names[1 - i];
            mark.Mark = points[1 - i];
            mark.Rank = (byte)(i + 1);
            result.Marks.Add(mark);
        }
        Receive(result, SCMessageType.SC_DANCE_MARK_RESULT_MSG);

        // Host, CharId 7, gets 1200 and rank 2 even though his mark came second in the list.
        Assert.Equal(1200, main.GetDancePlayerDataByCharId(7).MarkInfo.Mark);
        Assert.Equal(2, main.GetDancePlayerDataByCharId(7).MarkInfo.Rank);
        Assert.Equal(6000, main.GetDancePlayerDataByCharId(8).MarkInfo.Mark);
        DanceScene.Clear();
    }

    // A room's result screen leads back to the room only (its count-down button): the lobby is the way out of a song
    // danced out of a room, which the client leaves for the lobby without telling the server or its room.
    [Fact]
    public void RoomResultScreenLeadsBackToTheRoomOnly()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        main.SetPartnersData(new List<PartnerInfo> { new PartnerInfo { CharId = 7, Name = "Host" } });
        // The room is marked as dancing while the result screen is shown; finally sets the state
        // back to Max.
        MatchRoom.Instance.RoomState = MatchRoom.ERoomState.Dancing;
        try
        {
            main.ShowStatUI(true);
            const string Buttons = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/PlayStatUI(Clone)/UIButtonGroup";
            // Waits for the room's return button, spelled RetrunMatchRoom in the screen.
            ClientLoginTests.RunUntil(() => GameObject.Find(Buttons + "/MatchRoom/RetrunMatchRoom") != null);

            StatusUIButtonEvent[] buttons = GameObject.Find(Buttons).GetComponentsInChildren<StatusUIButtonEvent>();
            // GetComponentsInChildren without includeInactive returns active components only.
            // Exactly one button is active under the group, and it is INVITE_ROOM.
            Assert.Equal(new[] { StatusUIButtonEvent.eReturnType.INVITE_ROOM }, System.Array.ConvertAll(buttons, b => b.eType));
        }
        finally
        {
            main.ShowStatUI(false);
            MatchRoom.Instance.RoomState = MatchRoom.ERoomState.Max;
            DanceScene.Clear();
        }
    }

    // An athletics song's prop slots show their items' icons; the slots' controller going gives the icons back.
    [Fact]
    public void AthleticsPropSlotsGiveTheirIconsBackWhenTheyGo()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        // Item 70001 is given this icon; the asset manager's entry under this name is what the
        // test watches appear and go.
        const string Icon = "headicon2_iconpkg";
        BaseItemArray items = new BaseItemArray();
        items.VBaseItem = new List<BaseItem> { new BaseItem { NId = 70001, SzIcon = Icon } };
        MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
        // Cleared first so item 70001 is the only athletics prop.
        MatchRoom.Instance.ClearAthleticProps();
        MatchRoom.Instance.AddAthleticProps(70001);
        // Builds AthleticsProps > Grid (with UIGrid) > Item0 > Tex (with UITexture) before the
        // controller is added, so the slot exists when the controller starts.
        GameObject props = new GameObject("AthleticsProps");
        GameObject grid = new GameObject("Grid");
        grid.transform.parent = props.transform;
        grid.AddComponent<UIGrid>();
        GameObject slot = new GameObject("Item0");
        slot.transform.parent = grid.transform;
        GameObject tex = new GameObject("Tex");
        tex.transform.parent = slot.transform;
        UITexture texture = tex.AddComponent<UITexture>();
        try
        {
            AthleticsPropController controller = props.AddComponent<AthleticsPropController>();
            // Once the slot's texture is set, the icon is loaded and AssetInfoMgr has an entry for
            // it.
            ClientLoginTests.RunUntil(() => texture.mainTexture != null);
            Assert.NotNull(AssetInfoMgr.Instance.FindAssetInfo(Icon));

            // Object.Destroy takes effect at the end of the frame, so one frame runs before the
            // entry is checked to be gone.
            Object.Destroy(controller);
            ClientLoginTests.Frames(1);
            Assert.Null(AssetInfoMgr.Instance.FindAssetInfo(Icon));
        }
        finally
        {
            // Destroying the root also destroys its children, Grid, Item0 and Tex.
            Object.Destroy(props);
            MatchRoom.Instance.ClearAthleticProps();
            DanceScene.Clear();
        }
    }

    // A camera path of two trails: the first one's end starts the second, which carries the camera on to its last node.
    [Fact]
    public void CameraPathGoesOnToItsNextTrailWhenOneEnds()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        // The path player finds the scene's data loader when first asked for, as in a new process.
        FieldInfo single = typeof(CameraTrailLogicMain).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);
        single.SetValue(null, null);
        CameraListArray cameras = new CameraListArray();
        // One camera list row, ID 1, in group Group1 with camera Path1. The objects below are
        // named to match, the group with "(Clone)" as if instantiated.
        cameras.VCameraList = new List<CameraList> { new CameraList { ID = 1, Direction = 1, Distance = 1, CameraGroup = "Group1", Camera = "Path1" } };
        MatchRoomTests.Loader().ParseThriftCameraList(TestDataLoader.Bytes(cameras));
        GameObject group = new GameObject("Group1(Clone)");
        // The group goes under /CommonScript/CameraGroup, which also holds the CameraParent whose
        // position is checked at the end.
        group.transform.parent = GameObject.Find("/CommonScript/CameraGroup").transform;
        GameObject path = new GameObject("Path1");
        path.transform.parent = group.transform;
        // Two nodes per trail, taken as nodes[2 * i + j]. Trail 0 runs from (0,1,0) to (2,1,0) and
        // trail 1 from (2,1,0) to (2,1,6), so the second starts where the first ends.
        Vector3[] nodes = { new Vector3(0f, 1f, 0f), new Vector3(2f, 1f, 0f), new Vector3(2f, 1f, 0f), new Vector3(2f, 1f, 6f) };
        for (int i = 0; i < 2; i++)
        {
            GameObject trail = new GameObject("Trail" + i);
            trail.transform.parent = path.transform;
            Transform[] points = new Transform[2];
            for (int j = 0; j < 2; j++)
            {
                points[j] = new GameObject("Node" + j).transform;
                points[j].parent = trail.transform;
                points[j].localPosition = nodes[2 * i + j];
            }
            CameraPathTrail camera = trail.AddComponent<CameraPathTrail>();
            // One second per trail; ManualNodes is an empty array rather than null.
            camera.PathMoveTime = 1f;
            camera.PathObjects = points;
            camera.ManualNodes = new Vector3[0];
        }
        try
        {
            // One frame runs first, so the new trail objects have had a frame in the scene before
            // the trail is played.
            Player.Scene.Run(1);
            CameraTrailLogicMain.Instance.PlayTrail(0, 0, 1, 2000, null, Vector3.zero);
            Player.Scene.Run(90);

            Vector3 camera = GameObject.Find("/CommonScript/CameraGroup/CameraParent").transform.position;
            // The camera parent must be within 0.01 of nodes[3], (2,1,6), the end of the second
            // trail. The message shows where it stopped.
            Assert.True(Vector3.Distance(nodes[3], camera) < 0.01f, camera.ToString());
        }
        finally
        {
            CameraTrailLogicMain.Instance.StopTrail();
            // Nulled again so the next caller of Instance does not get the path player used in
            // this scene.
            single.SetValue(null, null);
            Object.Destroy(group);
            DanceScene.Clear();
        }
    }
}
