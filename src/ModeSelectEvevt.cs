/*
 * Lets the player choose a dance mode for this button's Mode value and then moves on to music
 * selection. OnSelectMode is the entry point. For modes 3 to 5 it first checks online state, the
 * invite room and a server switch, then plays a sound and, unless a tutorial takes over, sets the
 * mode on SelectMuscMgr and calls Go. When the screen was opened from a match room, Go tries to
 * keep the room in the chosen mode and send its music to the server. Otherwise it opens the music
 * selection UI. The static OnReturn clears the UI and goes back to the room or the main scene,
 * depending on the same OpenModeSelect flag.
 */
using UnityEngine;

public class ModeSelectEvevt : MonoBehaviour
{
    DynamicUI m_DynamicUI;
    /// <summary>
    /// Mode is cast straight to EDanceMode for every lookup, and the values 3, 4 and 5 get the
    /// extra checks in OnSelectMode.
    /// </summary>
    public int Mode = 1;
	// Use this for initialization
	private void Start ()
    {
        GameObject logic = GameObject.Find(@"/CommonScript/GameLogic");
        if (null != logic)
        {
            m_DynamicUI = logic.GetComponent<DynamicUI>();
        }
	} 

    private void Go()
    {
        // Go does nothing unless the mode select screen's main UI still exists.
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ModeSelectMainUI == null)
        {
            return;
        }

        // Coming from a match room, picking a mode changes the room's music instead of starting a
        // fresh music selection.
        if (MatchRoom.Instance.OpenModeSelect)
        {
            // With no room music for this mode, the first song of the mode is taken along with its
            // lowest supported level, scanning up from Easy. bHaveData turns true only if such a
            // level is found.
            bool bHaveData = MatchRoom.Instance.HasMusicData(Mode);
            if (!bHaveData)
            {
                var musicList = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicDataByMode((EDanceMode)Mode);
                if (musicList != null && musicList.Count > 0 && musicList[0] != null)
                {
                    MatchRoom.Instance.MusicID = musicList[0].M_wId;
                    for (EMusicLevel lev = EMusicLevel.EMusicLevel_Easy; lev < EMusicLevel.EMusicLevel_Max; ++lev)
                    {
                        if (musicList[0].IsHaveLevel((EDanceMode)Mode, lev))
                        {
                            MatchRoom.Instance.MusicLev = (int)lev;
                            bHaveData = true;
                            break;
                        }
                    }
                }                
            }

            if (bHaveData)
            {
                MatchRoom.Instance.FromSelecModeReturn();
                RoomListMgrNew.Instance.CreateRoomData.SetDefauleMusicInfo(MatchRoom.Instance.MusicID, (EMusicLevel)MatchRoom.Instance.MusicLev, (EDanceMode)Mode);
                MatchRoom.Instance.SendMusicID(MatchRoom.Instance.MusicID, MatchRoom.Instance.MusicLev, Mode, 0, MatchRoom.Instance.RoomPassword);
                return;
            }
            else
            {
                // If nothing fits, a tip naming the current room music is shown, and control then
                // falls through to open the music selection UI.
                MessageTxt messageData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.ROOM_SELECT_MODE);
                if(messageData != null)
                {
                    string message = messageData.SzMessage;
                    string messageFormat = StringFormat.Format(message, MatchRoom.Instance.GetMusicName());

                    MessageBox.Instance.CreateTipBox(messageFormat, messageData);
                }
            }
        }

        // The difficulty is reset to Easy each time music selection opens.
        SelectMuscMgr.Instance.MusicDifficulty = EMusicLevel.EMusicLevel_Easy;
        SelectMuscMgr.Instance.OpenSelectMusicUI((EDanceMode)Mode);
    }

    void OnSelectMode()
    {
        // Each failing check plays the disabled sound, shows a two second tip and stops before any
        // mode is set.
        if(Mode == 3 || Mode == 4 || Mode == 5)
        {
            if(OfflinePlay.Offline)
            {
                SoundTools.PlaySound(@"UIDisable001_SoundPKG");
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.BATTLEMODE_CANT_OFFLINE_PLAY, 2.0f);
                return;
            }

            if(!MatchRoom.Instance.InInviteRoom)
            {
                SoundTools.PlaySound(@"UIDisable001_SoundPKG");
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.BATTLEMODE_CANT_WITHOUT_INVITEROOM, 2.0f);
                return;
            }

            if(!ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.LoversMode))
            {
                SoundTools.PlaySound(@"UIDisable001_SoundPKG");
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOVERS_MODE_CANT_OPEN, 2.0f);
                return;
            }
        }

        SoundTools.PlaySound(@"ui_quickplay_soundpkg");
        // When CheckModeTuto returns true the tutorial path runs instead and Go is not called.
        if(!TutorialLogicMain.GetInstance().CheckModeTuto(Mode))
        {
            SelectMuscMgr.Instance.MusicMode = (EDanceMode)Mode;
            Go();
        }
    }
    //返回
    public static void OnReturn()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);

        // Clearing OpenModeSelect here means the next visit to this screen starts outside the room
        // path.
        if (MatchRoom.Instance.OpenModeSelect)
        {
            MatchRoom.Instance.OpenModeSelect = false;
            MatchRoom.Instance.OpenMatchRoomUI();
        }
        else
        {
            GameMainUILogic.EnterGameMainScene();
        }
    }
}
