/*
 * Process-wide singleton that runs the timed partner mini-games, Privity and TouchHeart, by
 * forwarding to their UIs on DynamicUI. BeginGame records the type and an end time, then starts
 * the matching UI; EndGame zeroes the end time and passes false to the UI. While EndTime is
 * nonzero, Update routes to the UI chosen by the game type that MusicMain's current LoversGame
 * reports, not by the stored Type. Every UI call is skipped when that UI has not been created.
 */
using System;
using UnityEngine;

public class AthleticsGameMgr
{
    /// <summary>
    /// Zero means no game is running, and Update returns early on it.
    /// </summary>
    float m_fEndTime;
    EAthleticsGameType m_eType;

    public AthleticsGameMgr()
    {
    }

    private static readonly AthleticsGameMgr g_Instance = new AthleticsGameMgr();

    public static AthleticsGameMgr Instance
    {
        get { return g_Instance; }
    }

	public void BeginGame(float fCurrTime, EAthleticsGameType eType)
    {
        Type = eType;
        // The end time is MusicMain's SpecialMuiscTime plus the summed phase durations; an unknown
        // type adds 0.
        EndTime = GlobalScriptInstanceMgr.Instance._MusicMain.SpecialMuiscTime + GetAthleticsGameTime(eType);
        
        ActiveUI(fCurrTime, Type, true);
    }

    public void EndGame(float fCurrTime)
    {
        // Zeroing EndTime stops Update from forwarding frames.
        EndTime = 0;

        ActiveUI(fCurrTime, Type, false);
    }

    public void Update(float fCurrTime)
    {
        // This is an exact zero check, so an end time that sums to 0 also reads as no game.
        if (EndTime == 0)
        {
            return;
        }

        ZenmeTec.LoversGame game = GlobalScriptInstanceMgr.Instance._MusicMain.GetAthleticsGame();
        if (game == null)
        {
            return;
        }

        // GameType is an int, so each case casts the enum; any other value falls through without
        // effect.
        switch (game.GameType)
        {
            case (int)EAthleticsGameType.Privity:
                if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI != null)
                {
                    GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI.UpdateGame(fCurrTime);
                }
                break;
            case (int)EAthleticsGameType.TouchHeart:
                if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart != null)
                {
                    GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart.UpdateGame(fCurrTime);
                }
                break;
        }
    }

    /// <summary>
    /// Uses the same routing as Update but runs even when EndTime is 0.
    /// </summary>
    public void ShowResult()
    {
        ZenmeTec.LoversGame game = GlobalScriptInstanceMgr.Instance._MusicMain.GetAthleticsGame();
        if (game == null)
        {
            return;
        }

        switch (game.GameType)
        {
            case (int)EAthleticsGameType.Privity:
                if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI != null)
                {
                    GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI.ShowResult();
                }
                break;
            case (int)EAthleticsGameType.TouchHeart :
                if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart != null)
                {
                    GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart.ShowResult();
                }
                break;
        }
    }


    public EAthleticsGameType Type
    {
        set { m_eType = value; }
        get { return m_eType; }
    }

    public float EndTime
    {
        set { m_fEndTime = value; }
        get { return m_fEndTime; }
    }

    /// <summary>
    /// Reads the UI asset id for the game type from the base config's DancePartner section. Max is
    /// returned when the config, the section or the type entry is missing, or when the type is
    /// unrecognised.
    /// </summary>
    public GUIDefines.UI_ASSET_ID GetUIAssetId(EAthleticsGameType eType)
    {
        GUIDefines.UI_ASSET_ID eRet = GUIDefines.UI_ASSET_ID.Max;
        
        if(GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner == null)
        {
            return eRet;
        }

        switch (eType)
        {
            case EAthleticsGameType.Privity:
                if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
                {
                    eRet = (GUIDefines.UI_ASSET_ID)GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.PrivityTestUI;
                }
                break;
            case EAthleticsGameType.TouchHeart :
                if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat != null)
                {
                    eRet = (GUIDefines.UI_ASSET_ID)GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat.HeartBeatUI;
                }
                break;
        }

        return eRet;
    }

    /// <summary>
    /// The total length is the sum of fixed phase constants: six for Privity (two begin, two
    /// middle, two result) and four for TouchHeart (begin, middle, wait, result). Any other type
    /// gives 0.
    /// </summary>
    public float GetAthleticsGameTime(EAthleticsGameType eType)
    {
        float fRet = 0.0f;

        switch (eType)
        {
            case EAthleticsGameType.Privity:
                fRet = CommonHeader.PRIVITY_GAME_BEGINTIME1 + CommonHeader.PRIVITY_GAME_BEGINTIME2 + CommonHeader.PRIVITY_GAME_MIDDLETIME1 + CommonHeader.PRIVITY_GAME_MIDDLETIME2 + CommonHeader.PRIVITY_GAME_RESULTTIME1 + CommonHeader.PRIVITY_GAME_RESULTTIME2;
                break;
            case EAthleticsGameType.TouchHeart :
                fRet = CommonHeader.TOUCHHEART_GAME_BEGINTIME + CommonHeader.TOUCHHEART_GAME_MIDDLETIME + CommonHeader.TOUCHHEART_GAME_WAITTIME + CommonHeader.TOUCHHEART_GAME_RESULTTIME;
                break;
        }

        return fRet;
    }

    /// <summary>
    /// Passes fCurrTime and bStart to the matching UI's StartProcess; a UI that has not been
    /// created is skipped.
    /// </summary>
    public void ActiveUI(float fCurrTime, EAthleticsGameType eType, bool bStart)
    {
        switch (eType)
        {
            case EAthleticsGameType.Privity:
                if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI != null)
	            {
		            GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI.StartProcess(fCurrTime, bStart);
	            }   
                break;
            case EAthleticsGameType.TouchHeart:
                if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart != null)
	            {
		            GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart.StartProcess(fCurrTime, bStart);
	            }   
                break;
        }
    }

    /// <summary>
    /// Maps a judgement to a sprite name; any other value returns an empty string.
    /// </summary>
    public string GetResultSprName(EInputResult eInputResult)
    {
        string str = string.Empty;

        switch (eInputResult)
        {
            case EInputResult.EInputResult_Miss:
                str = "Miss";
                break;
            case EInputResult.EInputResult_Good:
                str = "Good";
                break;
            case EInputResult.EInputResult_Great:
                str = "Great";
                break;
            case EInputResult.EInputResult_Perfect:
                str = "Perfect";
                break;
        }

        return str;
    }

}
