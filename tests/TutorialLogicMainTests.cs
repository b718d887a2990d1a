using System.Collections.Generic;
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
        typeof(TutorialLogicMain).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    // The first tutorial by UI counter that is not among the saved finished ones; none when all are finished.
    [Fact]
    public void TheFirstUnfinishedTutorialByUiCounterOpens()
    {
        Scene();
        string saved = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG);
        try
        {
            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG, "_3");
            Assert.Equal(2, TutorialLogicMain.GetInstance().CheckTutoOpen(new List<int> { 1, 2, 3 }));

            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG, "_3_1_2");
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
