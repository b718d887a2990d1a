/*
 * Loads a stage for a stage id, places the camera and players on it, and tears it down again.
 * EnterStage chooses the stage config and starts three asset loads: the stage package, a lightmap
 * bundle and a light-probes bundle. StageCallback receives all three and routes each by asset
 * name. The stage is instantiated as soon as its package arrives, but the lighting is only applied
 * in Update once both light callbacks have been counted. Requests for a stage that is set but not
 * yet instantiated are queued and replayed after InitStage. The StagePoint part loads a separate
 * point prefab and moves dancers onto named points taken from client config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StageMgr
{

    /// <summary>
    /// Sizes the four start arrays. The largest start count written by InitStartInfoByStageType is
    /// 12 (Main), so it fits.
    /// </summary>
    private const int START_COUNT = 20;

    /// <summary>
    /// Built the first time the type is used. The constructor's scene lookups happen at that
    /// moment, and because nothing else assigns those fields, an object missing then stays null for
    /// the singleton's whole life.
    /// </summary>
    private static readonly StageMgr s_Instance = new StageMgr();

    public static StageMgr Instance
    {
        get
        {
            return s_Instance;
        }
    }

    /// <summary>
    /// Finds the main camera, camera controller and data loader by absolute scene path. SetCamera
    /// and ResetCameraPos return early when the camera parts are null.
    /// </summary>
    public StageMgr()
    {
        m_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;

        m_MainCamera = GameObject.Find("/MainCamera");
        GameObject cameraControl = GameObject.Find("/CommonScript/CameraControl");
        if (null != cameraControl)
        {
            m_CameraControl = cameraControl.GetComponent<CameraAutoControl>();
        }
        GameObject clientLoader = GameObject.Find("/CommonScript/GameLogic");
        if (null != clientLoader)
        {
            m_ClinetLoader = clientLoader.GetComponent<ClientDataLoader>();
        }
    }


    PlayerControl m_PlayerControl;
    GameObject m_MainCamera;
    CameraAutoControl m_CameraControl;
    ClientDataLoader m_ClinetLoader;
    /// <summary>
    /// Counts finished lightmap and probe callbacks since ChangeLightmap last reset it to 0. Update
    /// applies the lighting when it reaches 2.
    /// </summary>
    int m_nChangeLight = 0;

    /// <summary>
    /// These four are owned here. DeleteStage releases them, and InitLightmap and InitLightProbes
    /// delete the previous bundle when they replace it.
    /// </summary>
    GameObject m_StageObject = null;
    AssetBundle m_StageAsset = null;
    AssetBundle m_LightmapAsset = null;
    AssetBundle m_LightProbesAsset = null;

    EStageType m_eStageType;
    StageCfg m_CurStage = null;
    bool m_LoadingStage = false;
    /// <summary>
    /// Filled from the stage's Common/StartPosN children. The arrays are not cleared between
    /// stages, so a missing child keeps the previous stage's value.
    /// </summary>
    Vector3[] m_StartPos = new Vector3[START_COUNT];
    Vector3[] m_StartScale = new Vector3[START_COUNT];
    Quaternion[] m_StartRota = new Quaternion[START_COUNT];
    /// <summary>
    /// Only the Tutorial stage fills this, packed from index 0 in the order its parents are found.
    /// </summary>
    Transform[] m_StartParent = new Transform[START_COUNT];

    /// <summary>
    /// Rebuilt by SetMovingCamera in the fixed order StagePreview, Ply1 to Ply4. Paths that are
    /// absent are skipped, so the indexes shift: without StagePreview, index 0 is Ply1EnterCamera.
    /// </summary>
    List<SceneEventControl> m_lstCameraMove = new List<SceneEventControl>();
    /// <summary>
    /// Requests for the current stage that arrived before it was instantiated. FlushLoadParam
    /// replays them.
    /// </summary>
    List<ParamData> m_lstLoadParam = new List<ParamData>();

    /// <summary>
    /// For stage 5 and lightmap 2 this gives "lightmapfar-005_2". StageCallback recognises light
    /// bundles by the "lightmapfar-0" substring.
    /// </summary>
    public static string GetLightMapName(int iStageId, int iLightMapId)
    {
        return "lightmapfar-0" + iStageId.ToString("D2") + "_" + iLightMapId.ToString();
    }

    /// <summary>
    /// For stage 5 and lightmap 2 this gives "lightprobes05_2".
    /// </summary>
    public static string GetLightProbesName(int iStageId, int iLightMapId)
    {
        return "lightprobes" + iStageId.ToString("D2") + "_" + iLightMapId.ToString();
    }

    /// <summary>
    /// Resets the light counter, then requests the lightmap and the probes for the current stage.
    /// Each request gets its own ParamData, because StageCallback reads the asset name from the
    /// param it is handed. Nothing happens without a current stage.
    /// </summary>
    public void ChangeLightmap(int iIndex, string strPreAsset)
    {
        if (null == CurStage)
            return;

        m_nChangeLight = 0;
        string szName = GetLightMapName(CurStage.StageId, iIndex);
        ParamData data = new ParamData(CurStage.StageId);
        data.szPreAsset = strPreAsset;
        StageAssetMgr.LoadAsset(szName, StageCallback, data);

        ParamData data1 = new ParamData(CurStage.StageId);
        data1.szPreAsset = strPreAsset;
        szName = GetLightProbesName(CurStage.StageId, iIndex);
        StageAssetMgr.LoadAsset(szName, StageCallback, data1);
    }

    /// <summary>
    /// Returns true only when the stage package, its lightmap and its probes all exist locally. It
    /// stops at the first missing file.
    /// </summary>
    bool IsStageFileExistsLocal(string szName, int iStageId, int iLightMapId)
    {
        if (!AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_STAGE))
            return false;

        szName = GetLightMapName(iStageId, iLightMapId);
        if (!AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_STAGE))
            return false;

        szName = GetLightProbesName(iStageId, iLightMapId);
        if (!AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_STAGE))
            return false;

        return true;
    }

    /// <summary>
    /// Must be called every frame by an owner. After both light callbacks have arrived, the
    /// lightmap texture goes into slot 0 as lightmapFar, creating a one-element array when there is
    /// none. The array is assigned back so the change takes effect. A failed load still counts
    /// toward the 2, and in that case the bundle held from before is applied again.
    /// </summary>
    public void Update()
    {
        if( m_nChangeLight >= 2)
        {
            // Reset first so one pair of callbacks applies the lighting only once.
            m_nChangeLight = 0;
            if (null != m_LightmapAsset)
            {
                Texture2D texture = m_LightmapAsset.mainAsset as Texture2D;
                if (null != texture)
                {
                    LightmapData[] data = LightmapSettings.lightmaps;
                    if (null == data || data.Length < 1)
                        data = new LightmapData[1];
                    if (data[0] == null)
                        data[0] = new LightmapData();
                    data[0].lightmapFar = texture;
                    LightmapSettings.lightmaps = data;
                    
                }
            }
            if (null != m_LightProbesAsset)
            {
                LightProbes probes = m_LightProbesAsset.mainAsset as LightProbes;
                if (null != probes)
                {
                    LightmapSettings.lightProbes = probes;
                }
            }
        }
    }

    /// <summary>
    /// Re-runs camera and player setup for every queued request, skipping null entries, then
    /// empties the queue.
    /// </summary>
    void FlushLoadParam()
    {
        for (int i = 0; i < m_lstLoadParam.Count; ++i)
        {
            if (null == m_lstLoadParam[i])
            {
                continue;
            }
            LoadStageParam loadParam = (LoadStageParam)m_lstLoadParam[i].LoadParam;
            InitStartCameraByStageType(loadParam.StageType, loadParam.StartIndex, m_lstLoadParam[i]);
        }
        m_lstLoadParam.Clear();
    }

    /// <summary>
    /// Handles three cases. If the same stage is already instantiated, only the camera and players
    /// are set up again. If the same stage is set but has no object, the request is queued.
    /// Otherwise the old stage is dropped and a new load begins. The call is ignored entirely while
    /// a load is in progress.
    /// </summary>
    public void EnterStage(int nStageID, int iLightMapId, ParamData param)
    {
        if (IsLoadingStage)
            return;

        CameraTrailLogicMain.Instance.StopTrail();
        if (null != m_StageObject && null != CurStage && CurStage.StageId == nStageID)
        {
            LoadStageParam loadParam = (LoadStageParam)param.LoadParam;
            InitStartCameraByStageType(loadParam.StageType, loadParam.StartIndex, param);
            return;
        }

        // This branch is reached when CurStage is set, no stage object exists and no load is
        // flagged, for example after a stage package callback that carried no asset.
        if (null != CurStage && CurStage.StageId == nStageID)
        {
            m_lstLoadParam.Add(param);
            return;
        }

        // For an unknown id the method returns and leaves the current stage untouched.
        StageCfg stageCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(nStageID);
        if (null == stageCfg)
            return;

        if (null != CurStage)
            DeleteStage();

        CurStage = stageCfg;
        LoadStageParam stageParam = (LoadStageParam)param.LoadParam;
        m_eStageType = stageParam.StageType;

        int nDefaultStageID = 0;
        // Dance fallback. If any of the three files is missing locally and a nonzero default dance
        // stage is configured, that default stage is shown and its DefaultLightMapId is used,
        // while the requested stage downloads in the background. With a default of 0, the
        // requested stage is loaded anyway.
        if (m_eStageType == EStageType.Dance)
        {
            bool bIsFullDate = IsStageFileExistsLocal(CurStage.StageName, nStageID, iLightMapId);
            if (!bIsFullDate)
            {
                nDefaultStageID = GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultDanceStage();
                if (nDefaultStageID != 0)
                {
                    CurStage = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(nDefaultStageID);                    
                    StageAssetMgr.DownloadStage(nStageID, iLightMapId);
                }                
            }
        }

        if (null != m_PlayerControl.ControlPlayer)
        {
            m_PlayerControl.ControlPlayer.SetUseDynamicLight(false);
            m_PlayerControl.ControlPlayer.gameObject.layer = LayerMask.NameToLayer("Default");
        }

        // Records the stage id actually loaded, which may be the fallback stage rather than
        // nStageID.
        param.iParam = CurStage.StageId;
        // The light loads are issued before the stage package. The caller's asset name is passed
        // along as szPreAsset of both light requests.
        ChangeLightmap(nDefaultStageID != 0 ? CurStage.DefaultLightMapId : iLightMapId, param.szAssetName);
        StageAssetMgr.LoadAsset(CurStage.StageName, StageCallback, param);
        // Cleared again by StageCallback when the non-light callback arrives, whether or not its
        // asset is valid.
        IsLoadingStage = true;
    }

    /// <summary>
    /// Keeps the newest lightmap bundle and deletes the one it replaces. Update applies it later.
    /// </summary>
    void InitLightmap(AssetBundle Asset, ParamData paramData)
    {
        if (null != m_LightmapAsset)
            StageAssetMgr.DeleteAsset(m_LightmapAsset, true);
        m_LightmapAsset = Asset;
    }

    /// <summary>
    /// Same replacement rule as InitLightmap, for the light-probes bundle.
    /// </summary>
    void InitLightProbes(AssetBundle Asset, ParamData paramData)
    {
        if (null != m_LightProbesAsset)
            StageAssetMgr.DeleteAsset(m_LightProbesAsset, true);
        m_LightProbesAsset = Asset;
    }

    /// <summary>
    /// Instantiates the stage, then takes the ambient colour from Common/AmbientRecord. It switches
    /// off every Animator and deactivates the GameObject of every Light under the stage, and asks
    /// for unused assets to be unloaded. Start points are recorded before the camera setup, and
    /// queued requests are replayed last, once the stage object exists.
    /// </summary>
    void InitStage(AssetBundle Asset, ParamData paramData)
    {
        m_StageAsset = Asset;
        m_StageObject = UnityEngine.Object.Instantiate(m_StageAsset.mainAsset) as GameObject;

        // The instance carries Unity's "(Clone)" suffix, and every path built from
        // m_StageObject.name includes it.
        GameObject ambientRecord = GameObject.Find("/" + m_StageObject.name + "/Common/AmbientRecord");
        if (null != ambientRecord)
        {
            AmbientColorToObject ambObj = ambientRecord.GetComponent<AmbientColorToObject>();
            if (null != ambObj)
            {
                RenderSettings.ambientLight = ambObj.AmbientColor;
            }
        }

        if (null != m_StageObject)
        {
            Animator[] animators = m_StageObject.GetComponentsInChildren<Animator>();
            if (null != animators && animators.Length > 0)
            {
                foreach (Animator ani in animators)
                {
                    ani.enabled = false;
                }
            }

            Light[] arrayLights = m_StageObject.GetComponentsInChildren<Light>();
            if (null != arrayLights && arrayLights.Length > 0)
            {
                foreach (Light light in arrayLights)
                {
                    // Deactivating the light's GameObject also hides any children under it.
                    light.gameObject.SetActive(false);
                }
            }
        }

        GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();

        LoadStageParam stageParam = (LoadStageParam)paramData.LoadParam;
        InitStartInfoByStageType(stageParam.StageType);
        InitStartCameraByStageType(stageParam.StageType, stageParam.StartIndex, paramData);

        FlushLoadParam();
    }

    /// <summary>
    /// CurStage is cleared and the type set to Max before anything is freed. If there is neither a
    /// stage object nor a stage bundle, only the unload request runs, so any light bundles still
    /// held are kept. Otherwise the light bundles are freed, the instance is destroyed before its
    /// bundle is deleted, and ambient light returns to white.
    /// </summary>
    public void DeleteStage()
    {
        CurStage = null;
        m_eStageType = EStageType.Max;
        if (null == m_StageObject && null == m_StageAsset)
        {
            GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
            return;
        }

        if (null != m_LightmapAsset)
        {
            StageAssetMgr.DeleteAsset(m_LightmapAsset, true);
            m_LightmapAsset = null;
        }

        if (null != m_LightProbesAsset)
        {
            StageAssetMgr.DeleteAsset(m_LightProbesAsset, true);
            m_LightProbesAsset = null;
        }
        if (null != m_StageObject)
        {
            UnityEngine.Object.DestroyImmediate(m_StageObject);
            m_StageObject = null;
        }

        if (null != m_StageAsset)
        {
            StageAssetMgr.DeleteAsset(m_StageAsset, true);
            m_StageAsset = null;
        }

        RenderSettings.ambientLight = new Color(1f, 1f, 1f, 1f);

        GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
    }

    /// <summary>
    /// Sets how many StartPosN points to read: Main 12, Dance 4, InviteRoom 8, and 0 for the other
    /// types. CreatePlayer hands the stage to CreatePlayerLogic and reads none.
    /// </summary>
    void InitStartInfoByStageType(EStageType eType)
    {
        int nStartCount = 0;
        switch (eType)
        {
            case EStageType.CreatePlayer:
                CreatePlayerLogic.Instance.InitStage(m_StageObject);
                return;
            case EStageType.Main:
                nStartCount = 12;
                break;
            case EStageType.Dance:
                nStartCount = 4;
                break;
            case EStageType.InviteRoom:
                nStartCount = 8;
                break;
            case EStageType.Tutorial:
                // 找几个起始位置
                int idx = 0;
                GameObject startParentObj = null;
                startParentObj = GameObject.Find(m_StageObject.name + "/Modle_music/Microphone_F/Gu_Ren_Pos1");
                if (null != startParentObj)
                {
                    // idx only advances when a parent is found, so up to four found parents fill
                    // slots 0 to 3 without gaps.
                    m_StartParent[idx++] = startParentObj.transform;
                }
                startParentObj = GameObject.Find(m_StageObject.name + "/Modle_music/Bass_M/Gu_Ren_Pos1");
                if (null != startParentObj)
                {
                    m_StartParent[idx++] = startParentObj.transform;
                }
                startParentObj = GameObject.Find(m_StageObject.name + "/Modle_music/Keyboard_F/Gu_Ren_Pos1");
                if (null != startParentObj)
                {
                    m_StartParent[idx++] = startParentObj.transform;
                }
                startParentObj = GameObject.Find(m_StageObject.name + "/Modle_music/Drum_M/Gu_Ren_Pos1");
                if (null != startParentObj)
                {
                    m_StartParent[idx++] = startParentObj.transform;
                }
                break;
        }

        for (int i = 0; i < nStartCount; ++i)
        {
            // A missing StartPosN is skipped, so slot i keeps its old value and later indexes are
            // not shifted.
            GameObject startPosObj = GameObject.Find("/" + m_StageObject.name + "/Common/StartPos" + i.ToString());
            if (null == startPosObj)
                continue;

            m_StartPos[i] = startPosObj.transform.localPosition;
            m_StartScale[i] = startPosObj.transform.localScale;
            m_StartRota[i] = startPosObj.transform.localRotation;
        }
    }

    /// <summary>
    /// Places the camera first, then does per-type work. Dance notifies PlayerControl and builds
    /// the moving-camera list. InviteRoom places the player at nIndex. Tutorial only builds the
    /// camera list. Wedding places the player only while the wedding has not started and its state
    /// is WPS_NONE, then always marks the load finished and advances the wedding step.
    /// </summary>
    void InitStartCameraByStageType(EStageType eType, int nIndex, ParamData paramData)
    {
        GameObject cameraPos = null;
        GameObject cameraTarget = null;
        GetCameraPosObj(eType, nIndex, out cameraPos, out cameraTarget);
        SetCamera(cameraPos, cameraTarget);

        switch (eType)
        {
            case EStageType.CreatePlayer:
                break;
            case EStageType.Main:
                break;
            case EStageType.Dance:
                {
                    if (null != m_PlayerControl)
                    {
                        m_PlayerControl.OnSceneLoadDone(paramData);
                    }
                    SetMovingCamera();
                    break;
                }
            case EStageType.InviteRoom:
                MatchRoom.Instance.PlacePlayer(nIndex);
                break;
            case EStageType.Tutorial:
                {
                    SetMovingCamera();
                    break;
                }
            case EStageType.Wedding:
                if (!WeddingProcessLogic.Instance.bStart && WeddingProcessLogic.Instance.eWeddingProcessState == WeddingProcessState.WPS_NONE)
                {
                    MatchRoom.Instance.PlacePlayer(nIndex);
                }
                WeddingProcessLogic.Instance.bLoadStageFinish = true;
                WeddingProcessLogic.Instance.Deal_WeddingStep();
                break;
        }
    }

    /// <summary>
    /// Copies the marker's local rotation and position onto the main camera as they are, and hands
    /// the target transform to the camera controller. Either object may be null and is then
    /// skipped.
    /// </summary>
    void SetCamera(GameObject camera, GameObject target)
    {
        if (null == m_MainCamera || null == m_CameraControl)
            return;

        if (null != camera)
        {
            m_MainCamera.transform.localRotation = camera.transform.localRotation;
            m_MainCamera.transform.localPosition = camera.transform.localPosition;
        }

        if (null != target)
        {
            m_CameraControl.OnSceneLoadDone(target.transform);
        }
    }

    /// <summary>
    /// Main and Dance map nIndex through StageCameraIndex. Other types, or a mapping result of -1,
    /// use Common/CameraPos and Common/CameraTarget. An index of 3 selects Camera3 and
    /// CameraTarget3. m_StageObject must exist.
    /// </summary>
    void GetCameraPosObj(EStageType eType, int nIndex, out GameObject camera, out GameObject target)
    {
        string commPath = "/" + m_StageObject.name + "/Common";
        int iIndex = -1;
        switch (eType)
        {
            case EStageType.Main:
                iIndex = StageCameraIndex.GetCameraIndex((EMainStageIndex)nIndex);
                break;
            case EStageType.Dance:
                iIndex = StageCameraIndex.GetCameraIndex((EDanceDanceIndex)nIndex);
                break;
            case EStageType.InviteRoom:
                break;
        }
        if (-1 == iIndex)
        {
            camera = GameObject.Find(commPath + "/CameraPos");
            target = GameObject.Find(commPath + "/CameraTarget");
        }
        else
        {
            camera = GameObject.Find(commPath + "/Camera" + iIndex);
            target = GameObject.Find(commPath + "/CameraTarget" + iIndex);
        }
    }

    /// <summary>
    /// Light callbacks bump the light counter even on failure, and any other callback clears the
    /// loading flag. A null asset just returns. A bundle without a main asset is deleted. The
    /// remaining bundles are routed by substring: "stagepkg" first, then "lightmapfar-0", then
    /// "lightprobes".
    /// </summary>
    void StageCallback(AssetBundle Asset, ParamData paramData)
    {
        if (paramData.szAssetName.Contains("lightmapfar-0") ||
            paramData.szAssetName.Contains("lightprobes"))
        {
            m_nChangeLight++;
        }
        else
        {
            IsLoadingStage = false;
        }

        if (null == Asset)
        {
            return;
        }
        if (null == Asset.mainAsset)
        {
            StageAssetMgr.DeleteAsset(Asset, true);
            return;
        }

        if (paramData.szAssetName.Contains("stagepkg"))
        {
            InitStage(Asset, paramData);
        }
        else if (paramData.szAssetName.Contains("lightmapfar-0"))
        {
            InitLightmap(Asset, paramData);
        }
        else if (paramData.szAssetName.Contains("lightprobes"))
        {
            InitLightProbes(Asset, paramData);
        }
    }

    /// <summary>
    /// GetComponent can add a null entry when a path exists without a SceneEventControl.
    /// PlayMovingCamera checks for that.
    /// </summary>
    void SetMovingCamera()
    {
        m_lstCameraMove.Clear();
        GameObject cameraPath = null;
        cameraPath = GameObject.Find("/" + m_StageObject.name + "/CameraPath/StagePreview");
        if (null != cameraPath)
        {
            m_lstCameraMove.Add(cameraPath.GetComponent<SceneEventControl>());
        }
        cameraPath = GameObject.Find("/" + m_StageObject.name + "/CameraPath/Ply1EnterCamera");
        if (null != cameraPath)
        {
            m_lstCameraMove.Add(cameraPath.GetComponent<SceneEventControl>());
        }
        cameraPath = GameObject.Find("/" + m_StageObject.name + "/CameraPath/Ply2EnterCamera");
        if (null != cameraPath)
        {
            m_lstCameraMove.Add(cameraPath.GetComponent<SceneEventControl>());
        }
        cameraPath = GameObject.Find("/" + m_StageObject.name + "/CameraPath/Ply3EnterCamera");
        if (null != cameraPath)
        {
            m_lstCameraMove.Add(cameraPath.GetComponent<SceneEventControl>());
        }
        cameraPath = GameObject.Find("/" + m_StageObject.name + "/CameraPath/Ply4EnterCamera");
        if (null != cameraPath)
        {
            m_lstCameraMove.Add(cameraPath.GetComponent<SceneEventControl>());
        }
    }

    /// <summary>
    /// Indexes follow the order built by SetMovingCamera. Out-of-range indexes and null entries are
    /// ignored.
    /// </summary>
    public void PlayMovingCamera(int nIndex, SceneEventControl.MoveCameraCallback callback)
    {
        if (null == m_lstCameraMove || nIndex < 0 || nIndex >= m_lstCameraMove.Count)
        {
            return;
        }

        if (null == m_lstCameraMove[nIndex])
        {
            return;
        }

        m_lstCameraMove[nIndex].Play(callback);
    }

    /// <summary>
    /// Returns null outside 0 to 19, and also for slots that Tutorial setup never filled.
    /// </summary>
    public Transform GetStartParent(int iIndex)
    {
        if (null == m_StartParent || iIndex < 0 || iIndex >= m_StartParent.Length)
            return null;

        return m_StartParent[iIndex];
    }

    /// <summary>
    /// Only turns off the controller's automatic camera control.
    /// </summary>
    public void ResetCameraPos()
    {
        if (null == m_CameraControl)
            return;

        m_CameraControl.EnableAutoControl(false);
    }

    public EStageType StageType
    {
        get { return m_eStageType; }
    }

    public StageCfg CurStage
    {
        get { return m_CurStage; }
        set { m_CurStage = value; }
    }

    public GameObject StageObject
    {
        get { return m_StageObject; }
    }

    public bool IsLoadingStage
    {
        get { return m_LoadingStage; }
        set { m_LoadingStage = value; }
    }

    #region StagePoint

    /// <summary>
    /// Cached point-package name, filled by StagePointPkg on first success.
    /// </summary>
    string m_StagePointPkgName = string.Empty;

    /// <summary>
    /// Takes the first ResName of the base config's DefaultStagePoint. While that is unavailable
    /// the name stays empty and is looked up again on the next access.
    /// </summary>
    string StagePointPkg
    {
        get
        {
            if (m_StagePointPkgName.Length <= 0)
            {
                if (m_ClinetLoader.GetBaseCfg().DefaultStagePoint != null &&
                    m_ClinetLoader.GetBaseCfg().DefaultStagePoint.ResName != null &&
                    m_ClinetLoader.GetBaseCfg().DefaultStagePoint.ResName.Count > 0)
                    m_StagePointPkgName = m_ClinetLoader.GetBaseCfg().DefaultStagePoint.ResName[0];
            }
            return m_StagePointPkgName;
        }
    }

    public void LoadStagePoint()
    {
        // The instance created by the callback is found later by name: StagePointPkg + "(Clone)".
        PlayerAssetMgr.LoadAsset(StagePointPkg, LoadStagePointCallBack, new ParamData());
    }

    /// <summary>
    /// Drops a bundle that has no main asset. Otherwise it instantiates and activates the point
    /// prefab. The instance is not kept in a field, and SetStartPos and the battle properties find
    /// it by path.
    /// </summary>
    public void LoadStagePointCallBack(AssetBundle AssetData, ParamData paramData)
    {
        if (null == AssetData)
        {
            return;
        }
        if (null == AssetData.mainAsset)
        {
            PlayerAssetMgr.DeleteAsset(AssetData, true);
            return;
        }
        GameObject stagePointObject = (UnityEngine.Object.Instantiate(AssetData.mainAsset)) as GameObject;
        stagePointObject.SetActive(true);

    }



    /// <summary>
    /// Lover modes share a game model with their solo counterpart and differ only by isCoupleMode.
    /// Any other mode queries with EGameModel_None. Only the first min(players, point names)
    /// entries are placed, and null players or missing points are skipped.
    /// </summary>
    public void SetStartPos(EStageType stageType ,EDanceMode eDanceMode, bool bFaceToFace, EPointType pointType, List<DancePlayer> playerObj, float fTweenPos, float fTweenRot)
    {
        if (null == playerObj) return;

        bool isCoupleMode = eDanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC || eDanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL;
        EGameModel eGameMode = EGameModel.EGameModel_None;
        switch (eDanceMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    eGameMode = EGameModel.EGameModel_Dym;
                }
                break;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {
                    eGameMode = EGameModel.EGameModel_Trd;
                }
                break;
            case EDanceMode.DANCE_MODE_BATTLE:
                {
                    eGameMode = EGameModel.EGameModel_Btl;
                }
                break;
            default:
                break;
        }
        int nPlayerCount = playerObj.Count;
        List<string> pLstPointName = m_ClinetLoader.GetStagePoint(stageType, eGameMode, isCoupleMode, pointType, nPlayerCount);
        if (null == pLstPointName)
        {
            return;
        }
        for (int i = 0; i < playerObj.Count && i < pLstPointName.Count; i++)
        {
            if (null == playerObj[i])
            {
                continue;
            }
            GameObject point = GameObject.Find(StagePointPkg+"(Clone)/" + pLstPointName[i]);
            if (point!=null)
            {
                Quaternion quat = point.transform.rotation;
                // Face to face turns players 0 and 2 by -90 degrees and players 1 and 3 by +90
                // degrees about the point's own Y axis. Players from index 4 on keep the point's
                // rotation.
                if (bFaceToFace)
                {
                    if (i==0 || i==2)
                    {
                        quat *= Quaternion.Euler(0 , -90 , 0);
                    }
                    else if(i==1 || i == 3)
                    {
                        quat *= Quaternion.Euler(0, 90, 0);
                    }
                }
                ClientLog.Instance.LogWarningEx("==========" + point.name.ToString());
                Vector3 v3 = point.transform.localPosition;
                // The player's height offset is added to the point's local y: a point at y 0 with
                // offset 0.2 puts the player at y 0.2.
                v3.y+= playerObj[i].TotalHightOffset;
                // A duration above 0 tweens to the target, and 0 or less snaps to it. Rotation
                // follows the same rule.
                if (0 < fTweenPos)
                {
                    TweenPosition.Begin( playerObj[i].gameObject , fTweenPos , v3 );
                }
                else
                {
                    playerObj[i].transform.localPosition = v3;
                }
                if (0 < fTweenRot)
                {
                    TweenRotation.Begin( playerObj[i].gameObject , fTweenRot , quat);
                }
                else
                {
                    playerObj[i].transform.rotation = quat;
                }
            }
        }
    }
    /// <summary>
    /// Same placement as the mode overload, but the point names come from the stage id and there is
    /// no face-to-face turn.
    /// </summary>
    public void SetStartPos( int StageID, List<DancePlayer> playerObj, float fTweenPos, float fTweenRot)
    {
        if (null == playerObj) return;

        List<string> pLstPointName = m_ClinetLoader.GetStagePointList(StageID);
        if (null == pLstPointName)
        {
            return;
        }
        for (int i = 0; i < playerObj.Count && i < pLstPointName.Count; i++)
        {
            if (null == playerObj[i])
            {
                continue;
            }
            GameObject point = GameObject.Find(StagePointPkg + "(Clone)/" + pLstPointName[i]);
            if (point != null)
            {
                ClientLog.Instance.LogWarningEx("==========" + point.name.ToString());
                Vector3 v3 = point.transform.localPosition;
                v3.y += playerObj[i].TotalHightOffset;
                if (0 < fTweenPos)
                {
                    TweenPosition.Begin(playerObj[i].gameObject, fTweenPos, v3);
                }
                else
                {
                    playerObj[i].transform.localPosition = v3;
                }
                if (0 < fTweenRot)
                {
                    TweenRotation.Begin(playerObj[i].gameObject, fTweenRot, point.transform.rotation);
                }
                else
                {
                    playerObj[i].transform.rotation = point.transform.rotation;
                }
            }
        }
    }

    #endregion
    #region BattleNeed
    /// <summary>
    /// 对战进场位置
    /// </summary>
    public Transform EnterEffectPos1
    {
        // Uses the first point of the four-player battle start layout plus the configured child
        // name BtlEnterEffectT1Point under it.
        get
        {
            StagePoint stagePoint = m_ClinetLoader.GetStagePointData(EStageType.Dance, EGameModel.EGameModel_Btl, EPointType.EPointType_Start, 4);
            string path = StagePointPkg+"(Clone)/" + stagePoint.PointName1 + "/" + m_ClinetLoader.GetClientCfg().StagePoint.BtlEnterEffectT1Point;
            GameObject btlpoint = GameObject.Find(path);
            return btlpoint.transform;
        }
    }
    /// <summary>
    /// 对战出场位置
    /// </summary>
    public Transform EnterEffectPos2
    {
        // Like EnterEffectPos1, but uses PointName3 and the BtlEnterEffectT2Point child.
        get
        {
            StagePoint stagePoint = m_ClinetLoader.GetStagePointData(EStageType.Dance, EGameModel.EGameModel_Btl, EPointType.EPointType_Start, 4);
            string path = StagePointPkg + "(Clone)/" + stagePoint.PointName3 + "/" + m_ClinetLoader.GetClientCfg().StagePoint.BtlEnterEffectT2Point;
            GameObject btlpoint = GameObject.Find(path);
            return btlpoint.transform;
        }
    }
    /// <summary>
    /// 对战对决位置
    /// </summary>
    public Transform ShowTimeEffectPos2
    {
        // Uses PointName1 of the four-player ShowTime1 layout and the BtlShowtimeEffectPoint
        // child.
        get
        {
            StagePoint stagePoint = m_ClinetLoader.GetStagePointData(EStageType.Dance, EGameModel.EGameModel_Btl, EPointType.EPointType_ShowTime1, 4);
            string path = StagePointPkg + "(Clone)/" + stagePoint.PointName1 + "/" + m_ClinetLoader.GetClientCfg().StagePoint.BtlShowtimeEffectPoint;
            GameObject btlpoint = GameObject.Find(path);
            return btlpoint.transform;
        }
    }
    /// <summary>
    /// 对战落幕位置
    /// </summary>
    public Transform EndTimeEffectPos2
    {
        // Uses PointName1 of the four-player End1 layout and the BtlEndingEffectPoint child.
        get
        {
            StagePoint stagePoint = m_ClinetLoader.GetStagePointData(EStageType.Dance, EGameModel.EGameModel_Btl, EPointType.EPointType_End1, 4);
            string path = StagePointPkg + "(Clone)/" + stagePoint.PointName1 + "/" + m_ClinetLoader.GetClientCfg().StagePoint.BtlEndingEffectPoint;
            GameObject btlpoint = GameObject.Find(path); 
            return btlpoint.transform;
        }
    }
    #endregion
}
