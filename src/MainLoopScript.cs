/*
 * Drives the per-frame update of the game's singleton systems in a fixed order and runs registered
 * handlers in four priority groups, each group firing once its accumulated time reaches its
 * interval. Handlers are kept per priority in a static table, so registration works before or
 * without an instance, and Start sets the intervals and the frame rate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainLoopScript : MonoBehaviour
{
    public delegate void UpdateHandler(float delta);

    /// <summary>
    /// Indexed by the EUpdatePriority value cast to int, so the four priorities must map to 0
    /// through 3.
    /// </summary>
    private static float[] fCheckTime = new float[4];
    private static float[] fElapseTime = new float[4];
    private static Hashtable mapUpdateHandler = new Hashtable();

    /// <summary>
    /// Creates the priority's list on first use and ignores a handler already in it; the same
    /// handler can still be added under another priority.
    /// </summary>
    public static void AddUpdateHandler(EUpdatePriority priority, UpdateHandler h)
    {
        if (!mapUpdateHandler.Contains(priority))
        {
            mapUpdateHandler.Add(priority, new List<UpdateHandler>());
        }
        List<MainLoopScript.UpdateHandler> list = (List<MainLoopScript.UpdateHandler>)mapUpdateHandler[priority];
        if (!list.Contains(h))
        {
            list.Add(h);
        }
    }

    /// <summary>
    /// Removes the handler from every priority list that holds it.
    /// </summary>
    public static void DelUpdateHandler(UpdateHandler h)
    {
        foreach (DictionaryEntry entry in mapUpdateHandler)
        {
            List<UpdateHandler> list = (List<UpdateHandler>)entry.Value;
            if (list.Contains(h))
            {
                list.Remove(h);
            }
        }
    }

    void Start()
    {
        // Settings are initialised first because the target frame rate below comes from them.
        SysSettingsLogic.Instance.Init();
        fCheckTime[(int)EUpdatePriority.Realtime] = 0.0f;
        fCheckTime[(int)EUpdatePriority.High] = 1.0f;
        fCheckTime[(int)EUpdatePriority.Normal] = 5.0f;
        fCheckTime[(int)EUpdatePriority.Low] = 10.0f;

        fElapseTime[(int)EUpdatePriority.Realtime] = 0f;
        fElapseTime[(int)EUpdatePriority.High] = 0f;
        fElapseTime[(int)EUpdatePriority.Normal] = 0f;
        fElapseTime[(int)EUpdatePriority.Low] = 0f;

        Application.targetFrameRate = SysSettingsLogic.Instance.GetCurrFps();
        if (CommonDefines.VersionShowFPS())
        {
            Application.targetFrameRate = 200;              //演示版本最高FPS数
        }
    }

    void Update()
    {
        //音乐模块更新
        SoundTools.UpdateLoopMusic();
        MusicMgr.Instance.Update();
        StageMgr.Instance.Update();
        MusicPlayerMgr.Instance.Update();
        MatchRoom.Instance.Update();
        MusicCoverLoader.Instance.Update();

        //后台事件服务器交互模块
        EventMgr.Instance.Update();

        //演示功能模块
        TutorialLogicMain.GetInstance().Update();

        //实时刷新检测逻辑
        LaunchUpdateHandler(EUpdatePriority.Realtime);
        //UI特效检测逻辑
        ConstellationLotteryLogicMain.Instance.Update();
        LotteryMgr.Instance.Update();

        //高频率刷新检测逻辑
        LaunchUpdateHandler(EUpdatePriority.High);
        //普通频率刷新检测逻辑
        LaunchUpdateHandler(EUpdatePriority.Normal);
        //低频率刷新检测逻辑
        LaunchUpdateHandler(EUpdatePriority.Low);

        //等级提升相关
        UserGradeLogic.Instance.Update();

        //婚礼
        WeddingProcessLogic.Instance.Update();
        Performance.Instance.Update();

        FruitSlotsMgr.Instance.Update();

        //积分墙
        IntegralWallLogic.Instance.Update();
        //游戏体力计时
        PhysicalSystemLogic.Instance.Update();
    }

    /// <summary>
    /// A group without a list neither runs nor accumulates time. Otherwise time adds up each frame
    /// until it reaches the interval; on that frame the handlers get the total and it resets,
    /// without that frame's own delta. Example: High at 1.0 s and 60 fps fires on about the 61st
    /// frame with about 1.0. Realtime's interval 0 is met at once, so it runs every frame and
    /// passes 0.
    /// </summary>
    private static void LaunchUpdateHandler(EUpdatePriority priority)
    {
        if (!mapUpdateHandler.Contains(priority))
        {
            return;
        }
        if (fElapseTime[(int)priority] < fCheckTime[(int)priority])
        {
            fElapseTime[(int)priority] += Time.deltaTime;
            return;
        }
        List<UpdateHandler> list = (List<UpdateHandler>)mapUpdateHandler[priority];
        // Walks a copy: a handler may add or remove handlers (itself too); that counts from the group's next run.
        new List<UpdateHandler>(list).ForEach(delegate(UpdateHandler handler)
        {
            handler(fElapseTime[(int)priority]);
        }
        );
        fElapseTime[(int)priority] = 0f;
    }
    private void OnGUI()
    {
        if (CommonDefines.RELEASE_VERSION_USE_DEV_RES)
        {
            GUI.Label(new Rect(0, 20, 100, 30), "Release Version Use Dev Resource.");
        }
    }
}
