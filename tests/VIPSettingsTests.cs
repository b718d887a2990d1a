using UnityEngine;
using Xunit;

// The VIP settings page of the VIP screen: a style with no activity resources gets no item list, and
// closing the screen (Destroy) passes such styles over.
public class VIPSettingsTests
{
    [Fact]
    public void ClosingPassesOverStylesWithoutAnItemList()
    {
        DanceScene.Build(new ScoreOption());
        GameObject page = new GameObject("VIPInstall");
        new GameObject("CopyBase").transform.parent = page.transform;
        try
        {
            UI_VIPSettingsUI settings = new UI_VIPSettingsUI(page);

            settings.Destroy();
        }
        finally
        {
            Object.DestroyImmediate(page);
            DanceScene.Clear();
        }
    }
}
