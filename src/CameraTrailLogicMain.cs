/*
 * Chooses a scripted camera path group and plays it: by configured id, or at random among the
 * entries of a given direction and distance. LoadCameraList must run first; it buckets the camera
 * list by direction and distance and loads each camera group asset, whose instance is placed under
 * CommonScript/CameraGroup. PlayTrail then scales every trail to the requested time, plays the
 * children Trail0, Trail1 and so on one after another through a completion callback, and plays the
 * PathTarget child alongside. Only one path group plays at a time, and StopTrail halts both camera
 * and target trails.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CameraTrailLogicMain
{
    private static CameraTrailLogicMain s_Instance = null;

    /// <summary>
    /// Created on first access, which also runs Init to find the data loader; if the GameLogic
    /// object isn't there yet, the loader stays null and the short PlayTrail overload does nothing.
    /// </summary>
    public static CameraTrailLogicMain Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new CameraTrailLogicMain();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    private ClientDataLoader m_ClinetLoader;
    private CameraPathTrail m_CurrExecTargetPathTrail;
    private CameraPathTrail m_CurrExecCameraPathTrail;
    private CameraAutoTrail m_CurrExecCameraAutoTrail;

    /// <summary>
    /// Indexed [direction, distance] and sized by LoadCameraList to the largest values plus one, so
    /// config values index it directly; a cell is null when no entry has that pair.
    /// </summary>
    private List<CameraList>[,] m_CameraListTable;
    GameObject m_CurrentCameraTrail;
    int m_CurrentCameraId;

    /// <summary>
    /// Speed factor passed to every trail of the current path: requested time over the trails'
    /// summed PathMoveTime times 1000.
    /// </summary>
    private float m_fTimeMulti;
    DancePlayer m_FollowObject;
    Vector3 m_OffsetPos = new Vector3();

    int m_nDirectionMax;
    int m_nDistanceMax;

    List<int> m_ExceptDirList = new List<int>();
    int m_SameDistance;
    int m_SameDisCount;

    private void Init()
    {
        GameObject TempObject = GameObject.Find("/CommonScript/GameLogic");
        if (null != TempObject)
            m_ClinetLoader = TempObject.GetComponent<ClientDataLoader>();
    }

    /// <summary>
    /// Looks up the path object for the id first; a missing entry or a group not yet instantiated
    /// falls through to a random pick, where a direction or distance of 0 matches every value. The
    /// first pass counts entries in matching buckets; the second walks them, subtracting each
    /// bucket's size until the random number lands inside one, so every matching entry is equally
    /// likely.
    /// </summary>
    GameObject GetCameraPath(int nDirection, int nDistance, int nId)
    {
        CameraList calist = m_ClinetLoader.GetCameraList(nId);
        GameObject TempObject = null;
        if (calist != null)
        {
            string CameraPath = string.Empty;
            CameraPath = "CommonScript/CameraGroup/" + calist.CameraGroup + "(Clone)/" + calist.Camera;
            TempObject = GameObject.Find(CameraPath);
        }
        if (null == TempObject)
        {
            int nCameraCount = 0;
            for (int i = 1; i <= m_nDirectionMax; ++i)
            {
                if (nDirection != 0 && nDirection != i)
                {
                    continue;
                }
                for (int j = 1; j <= m_nDistanceMax; ++j)
                {
                    if (nDistance != 0 && nDistance != j)
                    {
                        continue;
                    }
                    if (m_CameraListTable[i, j] != null)
                    {
                        nCameraCount += m_CameraListTable[i, j].Count;
                    }
                }
            }

            UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;//拆分相同源头的随机数种子
            // Example: only buckets (1,1) with 2 entries and (1,2) with 3 exist, direction 1 and
            // distance 0, so the count is 5; a roll of 3 skips (1,1) and becomes 1, then selects
            // entry 1 of (1,2). With no matching entries nothing is found and null is returned.
            int nRandom = UnityEngine.Random.Range(0, nCameraCount);
            bool bFound = false;
            for (int i = 1; i <= m_nDirectionMax && !bFound; ++i)
            {
                if (nDirection != 0 && nDirection != i)
                {
                    continue;
                }
                for (int j = 1; j <= m_nDistanceMax; ++j)
                {
                    if (nDistance != 0 && nDistance != j)
                    {
                        continue;
                    }
                    List<CameraList> cameralist = null;
                    if (m_CameraListTable[i, j] != null)
                    {
                        if (nRandom < m_CameraListTable[i, j].Count)
                        {
                            cameralist = m_CameraListTable[i, j];
                            CameraList calistOne = cameralist[nRandom];
                            string CameraPath = string.Empty;
                            CameraPath = "CommonScript/CameraGroup/" + calistOne.CameraGroup + "(Clone)/" + calistOne.Camera;
                            TempObject = GameObject.Find(CameraPath);
                            // In dev builds, shows the chosen id on the main dynamic UI.
                            if (GlobalScriptInstanceMgr.Instance._DynamicUI.DynamicMainUI != null && CommonDefines.IsDevVersion())
                            {
                                GlobalScriptInstanceMgr.Instance._DynamicUI.DynamicMainUI.SetCameraId(calistOne.ID);
                            }
                            bFound = true;
                            break;
                        }
                        else
                        {
                            // 选这个就会超过数目
                            nRandom -= m_CameraListTable[i, j].Count;
                        }
                    }
                }
            }
        }
        else if (GlobalScriptInstanceMgr.Instance._DynamicUI.DynamicMainUI != null && CommonDefines.IsDevVersion())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DynamicMainUI.SetCameraId(nId);
        }
        m_ExceptDirList.Clear();
        return TempObject;
    }

    /// <summary>
    /// Checks that the loader, base config, camera config and the id's list entry all exist, then
    /// plays with direction and distance 0, so an id whose group object isn't found falls back to a
    /// pick among all entries.
    /// </summary>
    public void PlayTrail(int iCameraId, int nCameraTime, DancePlayer followPlayer, Vector3 offsetPos)
    {
        if (null == m_ClinetLoader)
            return;

        BaseCfg baseCfg = m_ClinetLoader.GetBaseCfg();
        if (baseCfg == null || baseCfg.CameraCfg == null)
        {
            return;
        }

        CameraList calist = m_ClinetLoader.GetCameraList(iCameraId);
        if (calist == null)
        {
            return;
        }

        PlayTrail(0, 0, iCameraId, nCameraTime, followPlayer, offsetPos);
    }

    /// <summary>
    /// 选取摄像机
    /// </summary>
    public void PlayTrail(int nDirection, int nDistance, int nId, int nCameraTime, DancePlayer followPlayer, Vector3 offsetPos)
    {
        m_CurrentCameraTrail = GetCameraPath(nDirection, nDistance, nId);
        m_FollowObject = followPlayer;
        m_OffsetPos = offsetPos;
        if (null == m_CurrentCameraTrail)
        {
            return;
        }

        // 设定摄像机播放时间系数
        m_CurrentCameraId = 0;
        // Sums PathMoveTime over Trail0, Trail1 and so on, stopping at the first missing child or
        // one with neither trail component, the same point where the playback chain ends. Camera
        // path trails get the follow target here too.
        float pathMoveTimes = 0;
        int nTrailIndex = m_CurrentCameraId;
        while (true)
        {
            GameObject obj = NGUITools.FindChild(m_CurrentCameraTrail.gameObject, "Trail" + nTrailIndex.ToString());
            if (obj != null)
            {
                CameraPathTrail tmpcpt = obj.GetComponent<CameraPathTrail>();
                CameraAutoTrail tmpcat = obj.GetComponent<CameraAutoTrail>();
                if (tmpcpt != null)
                {
                    pathMoveTimes += tmpcpt.PathMoveTime;
                    tmpcpt.SetFollowObj(m_FollowObject, m_OffsetPos);
                }
                else if (tmpcat != null)
                {
                    pathMoveTimes += tmpcat.PathMoveTime;
                }
                else
                {
                    break;
                }
            }
            else
            {
                break;
            }
            nTrailIndex++;
        }
        // Example: nCameraTime 6000 with trails summing to 3 gives 6000 / 3000 = 2. With no trails
        // the sum is 0 and the float division gives infinity or NaN instead of throwing.
        m_fTimeMulti = (float)nCameraTime / (pathMoveTimes * 1000);

        // Starts the chain at Trail0, since m_CurrentCameraId was reset to 0; the previous target
        // trail is stopped before the new PathTarget plays once with the same factor and no
        // callback.
        PlayNextTrailLine();
        StopTargetTrail();
        GameObject targetObj = NGUITools.FindChild(m_CurrentCameraTrail.gameObject, "PathTarget");
        if (targetObj != null)
        {
            m_CurrExecTargetPathTrail = targetObj.GetComponent<CameraPathTrail>();
            if (m_CurrExecTargetPathTrail != null)
            {
                m_CurrExecTargetPathTrail.Play(m_fTimeMulti, null);
            }
        }
    }

    /// <summary>
    /// Needs a path already chosen by PlayTrail and a PathTarget child under it; otherwise these
    /// calls dereference null.
    /// </summary>
    public void SetTargetPos(Vector3 pos)
    {
        GameObject targetObj = NGUITools.FindChild(m_CurrentCameraTrail.gameObject, "PathTarget");
        targetObj.transform.localPosition = pos;
    }

    /// <summary>
    /// Stops the running camera trail, then plays the child named Trail plus m_CurrentCameraId with
    /// handlePlayTrailCallBack, so each finished trail starts the next. The id advances even when
    /// the child is missing, and then the chain ends with the camera stopped. A path trail is
    /// preferred over an auto trail on the same object.
    /// </summary>
    public void PlayNextTrailLine()
    {
        StopCameraTrail();
        GameObject obj = NGUITools.FindChild(m_CurrentCameraTrail.gameObject, "Trail" + m_CurrentCameraId.ToString());
        if (obj != null)
        {
            m_CurrExecCameraPathTrail = obj.GetComponent<CameraPathTrail>();
            m_CurrExecCameraAutoTrail = obj.GetComponent<CameraAutoTrail>();
            if (m_CurrExecCameraPathTrail != null)
            {
                m_CurrExecCameraPathTrail.SetFollowObj(m_FollowObject, m_OffsetPos);
                m_CurrExecCameraPathTrail.Play(m_fTimeMulti, handlePlayTrailCallBack);
            }
            else if (m_CurrExecCameraAutoTrail != null)
            {
                m_CurrExecCameraAutoTrail.Play(m_fTimeMulti, handlePlayTrailCallBack);
            }
        }
        m_CurrentCameraId++;
    }

    public void handlePlayTrailCallBack()
    {
        PlayNextTrailLine();
    }

    #region 摄像机相关内容加载
    /// <summary>
    /// Gathers the largest direction and distance and the distinct group names, then fills
    /// m_CameraListTable; the maxima are only ever raised, so a repeat call keeps the table at
    /// least as large.
    /// </summary>
    public void LoadCameraList()
    {
        List<CameraList> calist = m_ClinetLoader.GetCameraList();
        if (calist == null)
        {
            return;
        }

        List<string> CameraGroupPath = new List<string>();
        foreach (CameraList tmp in calist)
        {
            if (tmp.Direction > m_nDirectionMax)
            {
                m_nDirectionMax = tmp.Direction;
            }
            if (tmp.Distance > m_nDistanceMax)
            {
                m_nDistanceMax = tmp.Distance;
            }
            if (!CameraGroupPath.Contains(tmp.CameraGroup))
            {
                CameraGroupPath.Add(tmp.CameraGroup);
            }
        }

        m_CameraListTable = new List<CameraList>[m_nDirectionMax + 1, m_nDistanceMax + 1];
        foreach (CameraList tmp in calist)
        {
            if (m_CameraListTable[tmp.Direction, tmp.Distance] == null)
            {
                m_CameraListTable[tmp.Direction, tmp.Distance] = new List<CameraList>();
            }
            m_CameraListTable[tmp.Direction, tmp.Distance].Add(tmp);
        }

        // Each group loads asynchronously; until LoadCameraCallBack places it, GetCameraPath can't
        // find that group's cameras.
        foreach (string path in CameraGroupPath)
        {
            PlayerAssetMgr.LoadAsset(path, LoadCameraCallBack, new ParamData());
        }
    }

    public void LoadCameraCallBack(AssetBundle AssetData, ParamData paramData)
    {
        if (AssetData == null)
            return;
        if (AssetData.mainAsset == null)
        {
            PlayerAssetMgr.DeleteAsset(AssetData, true);
            return;
        }

        // Unity names the instance with a (Clone) suffix, which is the name GetCameraPath's search
        // paths expect under CommonScript/CameraGroup.
        GameObject objNew = UnityEngine.Object.Instantiate(AssetData.mainAsset) as GameObject;
        GameObject TempObject = GameObject.Find("CommonScript/CameraGroup");
        objNew.transform.parent = TempObject.transform;
        objNew.SetActive(true);
    }
    #endregion

    /// <summary>
    /// Both references are cleared after stopping, so a second call does nothing and a later
    /// PlayNextTrailLine won't stop the same trail twice.
    /// </summary>
    private void StopCameraTrail()
    {
        if (null != m_CurrExecCameraAutoTrail)
        {
            m_CurrExecCameraAutoTrail.StopCameraMove();
            m_CurrExecCameraAutoTrail = null;
        }

        if (null != m_CurrExecCameraPathTrail)
        {
            m_CurrExecCameraPathTrail.StopTrail();
            m_CurrExecCameraPathTrail = null;
        }
    }

    private void StopTargetTrail()
    {
        if (null != m_CurrExecTargetPathTrail)
        {
            m_CurrExecTargetPathTrail.StopTrail();
            m_CurrExecTargetPathTrail = null;
        }
    }

    public void StopTrail()
    {
        StopCameraTrail();
        StopTargetTrail();
    }
}
