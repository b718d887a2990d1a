/*
 * Drives the system settings' update check and its power-saving toggle through a client signed in
 * by PlayerChatTests. The first two tests share CheckForUpdate. It signs in, registers the
 * expected text under the message id and drains earlier outgoing messages. It then fires
 * OnCheckUpdate on a fresh SysSettingsEvent, expects the update request and answers it with the
 * given version type. Each test opens its own loopback listener and signs out in finally. Tips
 * collects the label texts of the public tip, which is where the "newest version" text appears.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class SettingsJobTests
{
    // Signs in with the message's text, presses the settings' update check, sees it asked, and answers it with that type.
    static void CheckForUpdate(TcpListener listener, MESSAGE_ID text, string words, VersionUpdateType type, System.Func<bool> shown)
    {
        PlayerChatTests.SignIn(listener);
        XmlLoader xml = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        // The message id's integer value, as a string, is the key the loader stores the text
        // under.
        TestDataLoader.Messages(xml, ((int)text).ToString(), words);
        // Draining first ensures that the next Expect sees the update request and not a message
        // left over from sign-in.
        PlayerChatTests.Drain();

        GameObject settings = new GameObject("SysSettings");
        settings.AddComponent<SysSettingsEvent>();
        // SendMessage calls OnCheckUpdate by name on the component just added.
        settings.SendMessage("OnCheckUpdate");
        PlayerChatTests.Expect<CSCheckClientUpdateMsg>();

        SCCheckClientVersionMsg answer = new SCCheckClientVersionMsg();
        answer.VersionType = type;
        // Receive sends the answer and keeps running frames until the shown condition holds.
        PlayerChatTests.Receive(SCMessageType.SC_CHECK_CLIENT_VERSION_MSG, answer, shown);
    }

    // The settings' update check asks the server; its answer of no newer client leads to the data version
    // check, which finds nothing newer and says so.
    [Fact]
    public void CheckingForAnUpdateAsksTheServerOnceAndTellsThatTheVersionIsTheNewest()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            // A None answer passes the check on to the data version check, which ends in a tip
            // containing the registered "Newest" text.
            CheckForUpdate(listener, MESSAGE_ID.VERSION_ALREADY_NEW, "Newest", VersionUpdateType.None, () => Tips().Contains("Newest"));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // A server that knows a newer client offers it: the update box opens on the offer's text, and "later" closes it.
    [Fact]
    public void AnOfferedUpdateOpensTheUpdateBoxWhichLaterCloses()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            const string box = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/UpdateMessageBox(Clone)";
            // A NoForce answer opens the update box, which the condition detects through its
            // Message label.
            CheckForUpdate(listener, MESSAGE_ID.UPDATE_NO_FORCE, "Update now?", VersionUpdateType.NoForce, () => GameObject.Find(box + "/Main/Message") != null);
            Assert.Equal("Update now?", GameObject.Find(box + "/Main/Message").GetComponent<UILabel>().text);

            // The SkipButton under SkipUpdateGroup is the "later" choice, and the wait that
            // follows expects the whole box to be destroyed.
            GameObject.Find(box + "/Main/SkipUpdateGroup/SkipButton").SendMessage("OnClick");
            ClientLoginTests.RunUntil(() => GameObject.Find(box) == null);
        }
        finally
        {
            // Handing ConfigUpdate a None answer here means later tests do not find the NoForce
            // offer still held.
            ConfigUpdate.Instance.Recv_CheckVersion(new SCCheckClientVersionMsg { VersionType = VersionUpdateType.None }, false);
            PlayerChatTests.SignOut(listener);
        }
    }

    // Effects lowered on the settings screen come back at that level when power saving is turned on and off again.
    [Fact]
    public void PowerSavingOnAndOffGivesTheEffectsBackTheirLevel()
    {
        const string panel = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/SysSettings(Clone)/MainUI/SwitchGroup/NormalPanel/";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The settings object is held by reference, so the final checks read the same instance the
        // screen writes to.
        SysSettingsLogic.SettingData settings = SysSettingsLogic.Instance.SysSettingData;
        float effects = settings.EffectVolume;
        // The two music-list switches are saved together with the effect volume and put back in
        // finally.
        bool refresh = settings.IsSwitch(ESysSwitch.RefreshMusicList), batch = settings.IsSwitch(ESysSwitch.BatchMusicDownload);
        try
        {
            PlayerChatTests.SignIn(listener);
            DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;
            ui.CreateUI(GUIDefines.UI_ASSET_ID.SYSSETTINGS, GUIBase.EUIShowType.PopMain);
            ClientLoginTests.RunUntil(() => GameObject.Find(panel + "Middle/2Power/Button") != null);
            // Moving the slider to 0.4 is what sets EffectVolume, as the check after the second
            // click confirms.
            GameObject.Find(panel + "VolumeGrid/2EfxVolume").GetComponent<UISlider>().sliderValue = 0.4f;

            // The first click turns power saving on, and the sound volume drops to 0.
            UICamera.Click(GameObject.Find(panel + "Middle/2Power/Button"));
            Assert.Equal(0f, SoundTools.SoundVol);
            // The second click turns it off, and both the stored effect level and the live sound
            // volume return to 0.4.
            UICamera.Click(GameObject.Find(panel + "Middle/2Power/Button"));
            Assert.Equal(0.4f, settings.EffectVolume);
            Assert.Equal(0.4f, SoundTools.SoundVol);
        }
        finally
        {
            settings.EffectVolume = effects;
            settings.SetSwitch(ESysSwitch.RefreshMusicList, refresh);
            settings.SetSwitch(ESysSwitch.BatchMusicDownload, batch);
            PlayerChatTests.SignOut(listener);
        }
    }

    static string[] Tips()
    {
        GameObject tip = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/PublicUI(Clone)/SysTip");
        // When the tip is absent, an empty array is returned, so the wait condition reads false
        // instead of throwing. Inactive labels are included.
        return tip == null ? new string[0] : tip.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToArray();
    }
}
