/*
 * Plays short sound effects and background music through AudioSources found in the scene under
 * /CommonScript/SoundPlay. Effects rotate through a pool of four slots: PlaySound replays a clip a
 * slot already holds, or asks SoundAssetMgr to load it, and PlaySoundCallBack puts the loaded clip
 * into the slot filled longest ago. Music is requested through PlayMusic and loaded by
 * MusicAssetMgr, as a bundle on desktop or as a WWW stream on iPhone and Android, then started in
 * PlayMusicCallBack or PlayMusicCallBack2. LoadCacheMusic preloads one track that PlayMusic can
 * start without loading. The play and load entry points set up their slots on first use, while
 * most queries and stops return early until then.
 */
using UnityEngine;

public static class SoundTools
{
    /// <summary>
    /// One playback slot: the loaded clip, the bundle it came from, when it was filled and its
    /// volume, bound to an AudioSource.
    /// </summary>
    private class SoundPlayInfo
    {
        public SoundPlayInfo(MusicInfo_Type eType)
        {
            Clear();
            eMusicType = eType;
        }

        /// <summary>
        /// Resets everything except SoundPlayer and eMusicType, so a cleared slot stays bound to
        /// its AudioSource and keeps its role.
        /// </summary>
        public void Clear()
        {

            szName = string.Empty;
            fTime = 0.0f;
            fVolume = 1.0f;
            SoundObj = null;
            SoundPackage = null;
        }

        public string szName;
        /// <summary>
        /// For effect slots, the realtimeSinceStartup at which the slot was filled; GetMaxTimeSound
        /// picks the smallest. For music slots it is only copied from the cache.
        /// </summary>
        public float fTime;
        public float fVolume;
        public AudioClip SoundObj;
        public AssetBundle SoundPackage;
        public AudioSource SoundPlayer;
        public MusicInfo_Type eMusicType;
    }

    // 音效
    private const int MAX_KEEP_SOUND = 4;
    /// <summary>
    /// Null until InitPlaySound runs; the stop and query methods treat null as nothing loaded.
    /// </summary>
    private static SoundPlayInfo[] m_SoundPlayers;

    // 音乐
    private static SoundPlayInfo m_MusicPlay;
    /// <summary>
    /// Preloaded track kept apart from m_MusicPlay; PlayMusic takes it over when the requested name
    /// matches and its clip has arrived.
    /// </summary>
    private static SoundPlayInfo m_MusicCache;

    private static bool m_bSoundInited = false;
    private static bool m_bMusicInited = false;

    /// <summary>
    /// On iPhone and Android, the realtime at which a looping track ends and UpdateLoopMusic should
    /// restart it; 0 means no restart is pending.
    /// </summary>
    private static float m_fLoopMusicEndTime = 0.0f;
    private static string m_CurrMusicName;

    /// <summary>
    /// Name of the track the latest PlayMusic asked to load; a music callback of kind 2 plays only
    /// if its asset name still equals this, and StopMusic empties it so pending loads are dropped.
    /// </summary>
    private static string m_szCurLoadMusic = string.Empty;

    /// <summary>
    /// Max marks no active play context; MusicPause sets it back to Max.
    /// </summary>
    private static EMusicPlayType m_ePlayType = EMusicPlayType.Max;

    /// <summary>
    /// Cap applied to effect volumes when a clip starts; changing it does not touch sources already
    /// playing.
    /// </summary>
    private static float m_fSoundVol = 1.0f;
    private static float m_fVoiceVol = 1.0f;

    public static float VoiceVol
    {
        get
        {
            return m_fVoiceVol;
        }
        set
        {
            m_fVoiceVol = value;
        }
    }
    

    public static EMusicPlayType MusicPlayType
    {
        get
        {
            return m_ePlayType;
        }
        set
        {
            m_ePlayType = value;
        }
    }

    public static string CurPlayMusicName
    {
        get
        {
            return m_CurrMusicName;
        }
        set
        {
            m_CurrMusicName = value;
        }
    }

    public enum EMusicPlayType
    {
        Login = 0,
        Athletics,
        Audition,
		Background,
        Max,
    }

    public enum MusicInfo_Type
    {
        None = 0,
        Sound_Normal,
        Music_Normal,
        Music_Cache,
    }

    /// <summary>
    /// Reads the effect volume from settings and binds each slot to the AudioSource on SoundPlayer0
    /// to SoundPlayer3; a slot whose object is missing keeps a null SoundPlayer.
    /// </summary>
    static void InitPlaySound()
    {
        SetSoundVol( SysSettingsLogic.Instance.SysSettingData.EffectVolume );
        m_bSoundInited = true;
        m_SoundPlayers = new SoundPlayInfo[MAX_KEEP_SOUND];

        for (int i = 0; i < MAX_KEEP_SOUND; i++)
        {
            m_SoundPlayers[i] = new SoundPlayInfo(MusicInfo_Type.Sound_Normal);
            GameObject NewObj = GameObject.Find("/CommonScript/SoundPlay/SoundPlayer" + i.ToString());
            if (null != NewObj)
            {
                m_SoundPlayers[i].SoundPlayer = NewObj.GetComponent<AudioSource>();
            }
        }
    }

    static void InitPlayMusic()
    {
        m_bMusicInited = true;

        m_MusicPlay = new SoundPlayInfo(MusicInfo_Type.Music_Normal);
        m_MusicCache = new SoundPlayInfo(MusicInfo_Type.Music_Cache);

        // Both music slots get the same AudioSource, which is why only a kind-2 load assigns its
        // clip and plays, while a cache load only stores the clip.
        GameObject NewObj = GameObject.Find("/CommonScript/SoundPlay/MusicPlayer");
        if (null != NewObj)
        {
            m_MusicPlay.SoundPlayer = NewObj.GetComponent<AudioSource>();
            m_MusicCache.SoundPlayer = NewObj.GetComponent<AudioSource>();
        }
    }
    
    /// <summary>
    /// The SOUND_ID overloads resolve the name through the data loader and request volume 1.0,
    /// which SoundVol caps at play time.
    /// </summary>
    public static void PlaySound(SOUND_ID ID)
    {
        PlaySound(GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(ID), 1.0f, true, false);
    }

    public static void PlaySound(SOUND_ID ID, bool bPlayOneShot)
    {
        PlaySound(GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(ID), 1.0f, bPlayOneShot, false);
    }


    public static void PlaySound(SOUND_ID ID, bool bPlayOneShot, bool bLoop)
    {
        PlaySound(GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(ID), 1.0f, bPlayOneShot, bLoop);
    }

    
    public static void PlaySound(SOUND_ID ID, BaseLoadParam param)
    {
        PlaySound(GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(ID), 1.0f, true, param);
    }


    public static void PlaySound(string szName)
    {
        PlaySound(szName, 1.0f, true, false);
    }

    public static void PlaySound(string szName, float fVolume)
    {
        PlaySound(szName, fVolume, true, false);
    }

    public static void PlaySound(string szName, float fVolume, bool bPlayOneShot, bool bLoop)
    {
        if (!m_bSoundInited)
        {
            InitPlaySound();
        }

        // A null or empty name returns without doing anything.
        if (string.IsNullOrEmpty(szName))
        {
            return;
        }

        // A slot already holding this clip is replayed directly, at the lower of the requested
        // volume and SoundVol, with no reload.
        for (int i = 0; i < m_SoundPlayers.Length; i++)
        {
            if (m_SoundPlayers[i].szName == szName)
            {
                m_SoundPlayers[i].SoundPlayer.volume = Mathf.Min(fVolume, SoundVol);
                m_SoundPlayers[i].SoundPlayer.loop = bLoop;
                m_SoundPlayers[i].SoundPlayer.Play();
                return;
            }
        }

        // ParamData carries the volume as an int, kind 1 and the one-shot flag: a volume of 0.754
        // becomes 75, which the callback reads back as 0.75 before capping it by SoundVol.
        SoundAssetMgr.LoadAsset(szName, new ParamData(Mathf.RoundToInt(fVolume * 100), 1, (bPlayOneShot ? 1 : 0)));
    }

    
    /// <summary>
    /// Same as the boolean overload but passes param along: on the replay path param.Handle runs at
    /// once, otherwise PlaySoundCallBack runs it when the clip is ready. This path leaves the
    /// source's loop setting as it was.
    /// </summary>
    public static void PlaySound(string szName, float fVolume, bool bPlayOneShot, BaseLoadParam param)
    {
        if (!m_bSoundInited)
        {
            InitPlaySound();
        }

        if (szName.Length < 1)
        {
            return;
        }

        for (int i = 0; i < m_SoundPlayers.Length; i++)
        {
            if (m_SoundPlayers[i].szName == szName)
            {
                if (null != param)
                {
                    param.Handle();
                }
                m_SoundPlayers[i].SoundPlayer.volume = Mathf.Min(fVolume, SoundVol);
                m_SoundPlayers[i].SoundPlayer.Play();
                return;
            }
        }

        SoundAssetMgr.LoadAsset(szName, new ParamData(Mathf.RoundToInt(fVolume * 100), 1, (bPlayOneShot ? 1 : 0), param));
    }

    public static void StopSound(SOUND_ID ID)
    {
        StopSound(GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(ID));
    }

    /// <summary>
    /// Stops only the first slot that holds this name and is playing.
    /// </summary>
    public static void StopSound(string szName)
    {
        if (string.IsNullOrEmpty(szName) || null == m_SoundPlayers)
        {
            return;
        }

        for (int i = 0; i < m_SoundPlayers.Length; i++)
        {
            if (m_SoundPlayers[i].szName == szName && m_SoundPlayers[i].SoundPlayer.isPlaying)
            {
                m_SoundPlayers[i].SoundPlayer.Stop();
                return;
            }
        }
    }

    // -1: 没有找到对应的音效, 0: 音效没有播放, 1: 音效正在播放
    public static int CheckSoundPlaying(SOUND_ID ID)
    {
        return CheckSoundPlaying(GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(ID));
    }

    public static int CheckSoundPlaying(string szName)
    {
        if (szName.Length < 1 || null == m_SoundPlayers)
        {
            return -1;
        }

        for (int i = 0; i < m_SoundPlayers.Length; i++)
        {
            // Slots are matched by name, so a slot is still found after its clip has ended, until
            // another load takes it over.
            if (m_SoundPlayers[i].szName == szName)
            {
                if (m_SoundPlayers[i].SoundPlayer.isPlaying)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        
        return -1;
    }

    public static float GetSoundLength(SOUND_ID ID)
    {
        return GetSoundLength(GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(ID));
    }

    /// <summary>
    /// Length in seconds of the clip held by a matching slot, or -1 when no slot holds it or the
    /// pool has not been created.
    /// </summary>
    public static float GetSoundLength(string szName)
    {
        if (szName.Length < 1 || null == m_SoundPlayers)
        {
            return -1.0f;
        }

        for (int i = 0; i < m_SoundPlayers.Length; i++)
        {
            if (m_SoundPlayers[i].szName == szName)
            {
				return m_SoundPlayers[i].SoundObj.length;
            }
        }
        
        return -1.0f;
    }

    /// <summary>
    /// Preloads one track into m_MusicCache so a later PlayMusic with the same name starts without
    /// waiting; asking for the name already cached does nothing.
    /// </summary>
    public static void LoadCacheMusic(int iMusicId)
    {
        if (!m_bMusicInited)
        {
            InitPlayMusic();
        }

        string szNewName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(iMusicId);
        if (m_MusicCache.szName == szNewName)
        {
            return;
        }

        // A different earlier cache is dropped first, releasing its bundle, so the cache holds one
        // track at a time.
        if (!string.IsNullOrEmpty(m_MusicCache.szName))
        {
            if (null != m_MusicCache.SoundPackage)
            {
                MusicAssetMgr.DeleteAsset(m_MusicCache.SoundPackage, true);
            }
            m_MusicCache.Clear();
        }

        // The name is set before the load so the callback can check the result still matches; kind
        // 3 tells it to store the clip without playing.
        m_MusicCache.szName = szNewName;

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
			ParamData param = new ParamData(0, 3);
            MusicAssetMgr.LoadWWW(m_MusicCache.szName, PlayMusicCallBack2, param);
        }
        else
        {
            MusicAssetMgr.LoadAsset(m_MusicCache.szName, PlayMusicCallBack, new ParamData(0, 3));
        }
    }
	
	public static bool DownloadMusic(int iMusicId, AssetLoader.AssetDownloadCallback Callback, AssetLoader.AssetDownloadProgress DownProgress)
    {
		return DownloadMusic(GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(iMusicId), Callback, DownProgress);
    }
	
	/// <summary>
	/// Returns false for an empty name or when offline; otherwise returns what
	/// AssetLoader.DownloadAsset reports, with progress and completion going to the given
	/// callbacks.
	/// </summary>
	public static bool DownloadMusic(string szName, AssetLoader.AssetDownloadCallback Callback, AssetLoader.AssetDownloadProgress DownProgress)
    {
		if ( string.IsNullOrEmpty(szName) )
		{
			return false;
		}
		
        if (szName.Length < 1)
        {
            return false;
        }
		
		if (OfflinePlay.Offline)
		{
			return false;
		}
		
		bool bRet = AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_MUSIC, Callback, DownProgress, ParamData.Empty);
		return bRet;
    }

    /// <summary>
    /// Records the play context, then resolves the id to a music prefab name.
    /// </summary>
    public static void PlayMusic(int iMusicId, float fTime, bool bLoop, EMusicPlayType ePlayType)
    {
        if (!m_bMusicInited)
        {
            InitPlayMusic();
        }

        MusicPlayType = ePlayType;
        PlayMusic(GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(iMusicId), fTime, bLoop);
    }

    public static float MusicTotalTime()
    {
        if (null == m_MusicPlay || null == m_MusicPlay.SoundObj)
        {
            return 0.0f;
        }

        return m_MusicPlay.SoundObj.length;
    }

    /// <summary>
    /// Pauses the shared music source and resets the play context to Max; the clip and name stay
    /// loaded.
    /// </summary>
    public static void MusicPause()
    {
        if (null == m_MusicPlay || null == m_MusicPlay.SoundPlayer)
        {
            return;
        }

        MusicPlayType = EMusicPlayType.Max;
        m_MusicPlay.SoundPlayer.Pause();
    }

    public static void PlayMusic(SOUND_ID iMusicId, float fTime, bool bLoop, EMusicPlayType ePlayType)
    {
        if (!m_bMusicInited)
        {
            InitPlayMusic();
        }

        MusicPlayType = ePlayType;
        string szMusicName = GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(iMusicId);
        PlayMusic(szMusicName, fTime, bLoop);
    }

    /// <summary>
    /// Unlike PlayMusic, does nothing when this name is already the current track, so that track is
    /// not restarted.
    /// </summary>
    public static void PlayGameMusic(SOUND_ID iMusicId, float fTime, bool bLoop, EMusicPlayType ePlayType)
    {
        if (!m_bMusicInited)
        {
            InitPlayMusic();
        }

        MusicPlayType = ePlayType;
        string szMusicName = GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName(iMusicId);

        if (CurPlayMusicName == szMusicName)
        {
            return;
        }

        PlayMusic(szMusicName, fTime, bLoop);
    }
	
	
	/// <summary>
	/// Starts a named track at fTime seconds, either at once from the cache or by loading it, in
	/// which case a callback starts it.
	/// </summary>
	private static void PlayMusic(string szName, float fTime, bool bLoop)
	{
        ClientLog.Instance.LogErrorEx("Curr Play Music ID is : " + szName + "   Time is :" + fTime.ToString());
		
		if (!m_bMusicInited)
		{
			InitPlayMusic();
		}
		
		if ( (null == m_MusicPlay) || (null == m_MusicPlay.SoundPlayer) ||  (szName.Length < 1) )
        {
			return;
		}
			
		// Cache
		if ( (m_MusicCache.szName == szName) && null != m_MusicCache.SoundObj )
		{
			// StopMusic
			StopMusic();
			
			// CurPlayMusicName
			CurPlayMusicName = szName;

            // StopMusic ran first, while m_MusicPlay still held the old clip, so it released that
            // clip and not the cached one. Volume is the lower of the cached volume and the
            // settings volume: cached 1.0 with a setting of 0.6 plays at 0.6.
            m_MusicPlay.fTime = m_MusicCache.fTime;
            m_MusicPlay.fVolume = ( m_MusicCache.fVolume <  SysSettingsLogic.Instance.SysSettingData.MusicVolume )? m_MusicCache.fVolume : SysSettingsLogic.Instance.SysSettingData.MusicVolume;
			m_MusicPlay.SoundObj = m_MusicCache.SoundObj;
			m_MusicPlay.SoundPackage = m_MusicCache.SoundPackage;
			m_MusicPlay.szName = m_MusicCache.szName;

			// PlayCache
			m_MusicPlay.SoundPlayer.clip = m_MusicCache.SoundObj;
			// On iPhone and Android loop is not set on the source; the end time is recorded for
			// UpdateLoopMusic instead, so a 120 s clip started at realtime 30 is restarted once
			// 150 has passed.
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			{
				m_fLoopMusicEndTime = bLoop ? Time.realtimeSinceStartup + m_MusicCache.SoundObj.length : 0.0f;
			}
			else
			{
				m_MusicPlay.SoundPlayer.loop = bLoop;
			}
			m_MusicPlay.SoundPlayer.volume = m_MusicPlay.fVolume;
			m_MusicPlay.SoundPlayer.Play();
			// The start position is applied after Play.
			m_MusicPlay.SoundPlayer.time = fTime;
		
            // ClearCache
            m_MusicCache.Clear();
		}
		else
		{
			// Any current track is stopped and released before the new load is requested.
			if ( null != m_MusicPlay.szName && m_MusicPlay.szName.Length > 0)
			{
				StopMusic();
			}

            // Remembering the name lets the callback ignore a load that a newer request has
            // replaced.
            m_szCurLoadMusic = szName;

            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                // fTime is truncated to whole seconds to fit ParamData's int field, 12.7 becoming
                // 12; kind 2 tells the callback to play, and the string carries the loop choice.
                ParamData param = new ParamData((int)fTime, 2, bLoop ? "Loop" : "Once");
                MusicAssetMgr.LoadWWW(szName, PlayMusicCallBack2, param);
            }
            else
            {
                MusicAssetMgr.LoadAsset(szName, PlayMusicCallBack, new ParamData((int)fTime, 2, bLoop ? "Loop" : "Once"));
            }
		}
	}

    public static void StopMusic()
    {
        // Both names are cleared first, even before setup, so pending play callbacks are
        // discarded.
        CurPlayMusicName = string.Empty;
        m_szCurLoadMusic = string.Empty;

        if (!m_bMusicInited || null == m_MusicPlay.SoundPlayer)
        {
            return;
        }

        m_MusicPlay.SoundPlayer.Stop();

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            // On mobile the clip comes from a WWW stream and is destroyed here, unless it is the
            // cached clip still held by m_MusicCache.
            if (null != m_MusicPlay.SoundObj && m_MusicPlay.SoundObj != m_MusicCache.SoundObj)
            {
                Object.DestroyImmediate(m_MusicPlay.SoundObj, true);
            }
        }

        // The bundle is released and nulled so a second StopMusic does not release it again.
        if (null != m_MusicPlay.SoundPackage)
        {
            MusicAssetMgr.DeleteAsset(m_MusicPlay.SoundPackage, true);
            m_MusicPlay.SoundPackage = null;
        }

        m_MusicPlay.SoundPlayer.clip = null;
        m_MusicPlay.SoundObj = null;
        m_MusicPlay.szName = string.Empty;
    }


    /// <summary>
    /// Seeks the music source; the call is ignored before setup or while no clip is assigned.
    /// </summary>
    public static void SetMusicPlayTime(float fTime)
    {
        if (!m_bMusicInited)
        {
            return;
        }

        if (!m_MusicPlay.SoundPlayer)
        {
            return;
        }

        if (!m_MusicPlay.SoundPlayer.clip)
        {
            return;
        }
        m_MusicPlay.SoundPlayer.time = fTime;
    }

    public static float GetMusicPlayTime()
    {
        if (!m_bMusicInited || null == m_MusicPlay.SoundPlayer)
        {
            return 0.0f;
        }
        return m_MusicPlay.SoundPlayer.time;
    }

    public static void testSound()
    {
    }


    /// <summary>
    /// Returns the slot with the smallest fTime, the one filled longest ago; slots never filled
    /// hold 0 and are chosen first, the lowest index winning ties.
    /// </summary>
    static SoundPlayInfo GetMaxTimeSound()
    {
        int iRetIndex = 0;
        float fUseTime = m_SoundPlayers[iRetIndex].fTime;

        for (int i = 1; i < MAX_KEEP_SOUND; i++)
        {
            if (m_SoundPlayers[i].fTime < fUseTime)
            {
                fUseTime = m_SoundPlayers[i].fTime;
                iRetIndex = i;
            }
        }

        return m_SoundPlayers[iRetIndex];
    }

    public static void UpdateLoopMusic()
    {
        // Acts only on iPhone and Android: once m_fLoopMusicEndTime has passed it restarts the
        // current track from 0, and it does nothing while that time is 0 or still ahead.
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        if (m_fLoopMusicEndTime < 0.000001f || m_fLoopMusicEndTime > Time.realtimeSinceStartup)
        {
            return;
        }
        if (!string.IsNullOrEmpty(CurPlayMusicName))
        {
            // When PlayMusic reloads, its StopMusic empties CurPlayMusicName, so later calls skip
            // this until the reload callback sets the name again.
            PlayMusic(CurPlayMusicName, 0.0f, true);
        }
    }

    /// <summary>
    /// Completes a PlaySound load: a failed load is reported to the tutorial logic; otherwise the
    /// oldest slot is evicted, takes the clip and plays it.
    /// </summary>
    public static void PlaySoundCallBack(AssetBundle AssetData, ParamData paramData)
    {
        if (null == AssetData || null == AssetData.mainAsset)
        {
            TutorialLogicMain.GetInstance().LoadSoundFailed(paramData.szAssetName);
            SoundAssetMgr.DeleteAsset(AssetData, true);
            return;
        }

        AudioClip Clip = null;
        AssetBundle package = null;
        // PlaySound hands the volume over in hundredths (ParamData carries ints only).
        float fVol = Mathf.Min(paramData.iParam / 100.0f, SoundVol);
        // The slot to reuse is chosen before the asset is checked; if the main asset is not an
        // AudioClip the bundle is released and the slot stays as it was.
        SoundPlayInfo OldSound = GetMaxTimeSound();

        if (null != AssetData.mainAsset)
        {
            AudioClip Audio = AssetData.mainAsset as AudioClip;
            if (null != Audio)
            {
                Clip = Audio;
                package = AssetData;
            }
        }

        if (null != Clip && null != package)
        {
            if (null != OldSound.SoundPlayer)
            {
                OldSound.SoundPlayer.Stop();
            }
            
            if (null != OldSound.SoundPackage)
            {
                // The evicted slot's bundle is released by its name before the slot takes the new
                // one.
                SoundAssetMgr.DeleteAsset(OldSound.szName, true);
            }

             OldSound.szName = paramData.szAssetName;
             // Stamping the fill time moves this slot to the back of the eviction order.
             OldSound.fTime = Time.realtimeSinceStartup;
             OldSound.fVolume = fVol;
			 OldSound.SoundObj = Clip;
             OldSound.SoundPackage = package;
			
	        if (null != OldSound.SoundPlayer)
			{
                if (null != paramData && null != paramData.LoadParam)
                {
                    paramData.LoadParam.Handle();
                }
				
				OldSound.SoundPlayer.clip = Clip;
				
                // iParam3 is the one-shot flag from PlaySound: 1 plays over the source with
                // PlayOneShot at fVol, anything else sets the source volume and plays the assigned
                // clip.
                if (paramData.iParam3 == 1)
                {
					OldSound.SoundPlayer.PlayOneShot(Clip, fVol);
                }
                else
                {
                    OldSound.SoundPlayer.volume = fVol;
                    OldSound.SoundPlayer.Play();
                }
			}
        }
        else
        {
            SoundAssetMgr.DeleteAsset(AssetData, true);
        }
    }

    /// <summary>
    /// Completes a desktop music load. Kind 2 with the name still pending plays on m_MusicPlay,
    /// kind 3 with the name still cached fills m_MusicCache, and any other result is stale and its
    /// bundle is released.
    /// </summary>
    public static void PlayMusicCallBack(AssetBundle AssetData, ParamData paramData)
    {
        if (null != AssetData && null != AssetData.mainAsset)
        {
            SoundPlayInfo CurrInfo = null;

            // Load Music
            if (paramData.iParam2 == 2 && m_szCurLoadMusic == paramData.szAssetName)
            {
                CurrInfo = m_MusicPlay;
            }
            else if (paramData.iParam2 == 3 && m_MusicCache.szName == paramData.szAssetName)
            {
                CurrInfo = m_MusicCache;
            }
            else
            {
                MusicAssetMgr.DeleteAsset(AssetData, true);
                return;
            }

            // LoadCacheMusicOK fires for both kinds, before the main asset is checked to be an
            // AudioClip.
            EventMgr.Instance.FireEvent(EEventType.LoadCacheMusicOK, paramData.szAssetName);

            AudioClip Clip = AssetData.mainAsset as AudioClip;
            if (null != CurrInfo && null != Clip)
            {
                CurrInfo.szName = paramData.szAssetName;
				CurrInfo.SoundObj = Clip;
                CurrInfo.SoundPackage = AssetData;
				
	            if (paramData.iParam2 == 2)
	            {
	                CurrInfo.SoundPlayer.clip = Clip;
	            }
                if (paramData.szParam == "Loop")
                {
                    CurrInfo.SoundPlayer.loop = true;
                }
                else
                {
                    CurrInfo.SoundPlayer.loop = false;
                }

                // Play music
                if (paramData.iParam2 == 2)
                {
                    CurPlayMusicName = paramData.szAssetName;
                    CurrInfo.SoundPlayer.Play();
                    // Seeks to the whole-second start time from the request, then applies the
                    // settings music volume.
                    SetMusicPlayTime(paramData.iParam);
                    MusicVol = SysSettingsLogic.Instance.SysSettingData.MusicVolume;
                }
            }
            else
            {
                MusicAssetMgr.DeleteAsset(AssetData, true);
            }
        }
        else if (null != AssetData)
        {
            MusicAssetMgr.DeleteAsset(AssetData, true);
        }
    }

    /// <summary>
    /// Mobile counterpart that builds a streamed, non-3D MPEG AudioClip from the WWW data; it keeps
    /// no bundle, so StopMusic destroys the clip instead, and stale results are ignored.
    /// </summary>
    public static void PlayMusicCallBack2(WWW www, ParamData paramData, bool bDownload)
    {
        if (null != www)
        {
            SoundPlayInfo CurrInfo = null;

            // Load Music
            if (paramData.iParam2 == 2 && m_szCurLoadMusic == paramData.szAssetName)
            {
                CurrInfo = m_MusicPlay;
            }
            else if (paramData.iParam2 == 3 && m_MusicCache.szName == paramData.szAssetName)
            {
                CurrInfo = m_MusicCache;
            }
            else
            {
                return;
            }

            EventMgr.Instance.FireEvent(EEventType.LoadCacheMusicOK, paramData.szAssetName);

            AudioClip Clip = www.GetAudioClip(false, true, AudioType.MPEG);
            if (null != CurrInfo && null != Clip)
            {
                CurrInfo.szName = paramData.szAssetName;
				CurrInfo.SoundObj = Clip;
                CurrInfo.SoundPackage = null;
				
	            if (paramData.iParam2 == 2)
	            {
	                CurrInfo.SoundPlayer.clip = Clip;
	            }
                // Looping on mobile uses the end time that UpdateLoopMusic polls rather than the
                // source's loop flag; a non-looping track resets that time to 0.
                if (paramData.szParam == "Loop")
                {
                    if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
                    {
                        m_fLoopMusicEndTime = Time.realtimeSinceStartup + Clip.length;
                    }
                    else
                    {
                        CurrInfo.SoundPlayer.loop = true;
                    }
                }
                else
                {
                    if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
                    {
                        m_fLoopMusicEndTime = 0.0f;
                    }
                    else
                    {
                        CurrInfo.SoundPlayer.loop = false;
                    }
                }

                // Play music
                if (paramData.iParam2 == 2)
                {
                    CurPlayMusicName = paramData.szAssetName;
                    CurrInfo.SoundPlayer.Play();
                    SetMusicPlayTime(paramData.iParam);
                    MusicVol = SysSettingsLogic.Instance.SysSettingData.MusicVolume;
                }
            }
        }
    }

    /// <summary>
    /// Reads and writes the music source's volume directly, giving 0 when no source is bound; it is
    /// not capped by the settings volume.
    /// </summary>
    public static float MusicVol
    {
        get
        {
            if (null != m_MusicPlay && null != m_MusicPlay.SoundPlayer)
            {
                return m_MusicPlay.SoundPlayer.volume;
            }
            return 0.0f;
        }
        set
        {
            if (null != m_MusicPlay && null != m_MusicPlay.SoundPlayer)
            {
                m_MusicPlay.SoundPlayer.volume = value;
            }
        }
    }

    /// <summary>
    /// Both ends are capped by the settings music volume, then iTween fades the source at pitch 1
    /// over fTime seconds: from 0 to 1 with a setting of 0.8 fades from 0 to 0.8.
    /// </summary>
    public static void TweenMusicVol(float fFrom, float fTo, float fTime)
    {
        if (null == m_MusicPlay || null == m_MusicPlay.SoundPlayer)
        {
            return;
        }

        MusicVol = ( fFrom <  SysSettingsLogic.Instance.SysSettingData.MusicVolume )?fFrom : SysSettingsLogic.Instance.SysSettingData.MusicVolume;

        iTween.AudioTo(m_MusicPlay.SoundPlayer.gameObject, (fTo < SysSettingsLogic.Instance.SysSettingData.MusicVolume ? fTo : SysSettingsLogic.Instance.SysSettingData.MusicVolume), 1.0f, fTime);
    }


    public static void SetGameVolume(float fVol)
    {
        MusicVol = fVol;
    }

    /// <summary>
    /// Stores the cap for later effect plays only; SetEfxVolume is what changes the volumes of the
    /// slot sources.
    /// </summary>
    public static void SetSoundVol(float fVol)
    {
        SoundVol = fVol;
    }
	
	
	public static float SoundVol
	{
		set
		{
			m_fSoundVol = value;
		}
		get
		{
			return m_fSoundVol;
		}
	}
	
	
    /// <summary>
    /// Sets each slot source to fVol directly, skipping slots without a source; m_fSoundVol is left
    /// unchanged.
    /// </summary>
    public static void SetEfxVolume(float fVol)
    {
        if (null != m_SoundPlayers)
		{
			for (int i = 0; i < m_SoundPlayers.Length; ++i)
	        {
	            if (null == m_SoundPlayers[i] || null == m_SoundPlayers[i].SoundPlayer)
	            {
	                continue;
	            }
	            m_SoundPlayers[i].SoundPlayer.volume = fVol;
	        }
		}
    }

    /// <summary>
    /// Stops each slot's source, whether or not it is playing.
    /// </summary>
    public static void StopSound()
    {
        if (null == m_SoundPlayers)
        {
            return;
        }

        for (int i = 0; i < MAX_KEEP_SOUND; ++i)
        {
            if (null == m_SoundPlayers[i])
            {
                continue;
            }
            m_SoundPlayers[i].SoundPlayer.Stop();
        }
    }
}
