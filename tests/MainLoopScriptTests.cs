using Xunit;

// The main loop's groups of update handlers, run by the first scene's MainLoopScript each frame.
public class MainLoopScriptTests
{
    // A handler that removes itself as its group runs (the room result's count-down ending) leaves the group's
    // other handlers running in that frame and the next.
    [Fact]
    public void AHandlerRemovingItselfLeavesTheGroupsOtherHandlersRunning()
    {
        DanceScene.Build(new ScoreOption());
        int nEnding = 0, nOther = 0;
        MainLoopScript.UpdateHandler ending = null;
        ending = delegate(float delta) { nEnding++; MainLoopScript.DelUpdateHandler(ending); };
        MainLoopScript.UpdateHandler other = delegate(float delta) { nOther++; };
        try
        {
            MainLoopScript.AddUpdateHandler(EUpdatePriority.Realtime, ending);
            MainLoopScript.AddUpdateHandler(EUpdatePriority.Realtime, other);
            ClientLoginTests.Frames(2);
            Assert.Equal(1, nEnding);
            Assert.Equal(2, nOther);
        }
        finally
        {
            MainLoopScript.DelUpdateHandler(ending);
            MainLoopScript.DelUpdateHandler(other);
            DanceScene.Clear();
        }
    }
}
