/*
 * Drives a one-pick card draw as a linear state machine held in a lazily created singleton. Once
 * the state is STATE_START, a click picks a card and plays an effect on it. FinishEffect then
 * reveals the prize, ShowOther reveals the remaining cards, and EndWait resets everything,
 * switches the athletics state to the result UI and destroys the card UI. Each public step acts
 * only in exactly one state and does nothing otherwise, so the calls must come in that order.
 * Stage start times come from Time.realtimeSinceStartup, and the limit, colour and scale values
 * are read once from the "CrossCard" ini section.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZenmeTec;

public class CrossCardLogic {

    /// <summary>
    /// 描述特效持续时间变量参数
    /// </summary>
    private float m_fPlaytime;
    private float m_fEffectTime;//播放特效持续最大时间
    private float m_fEffectPlayTime;//播放特效开始时间
    /// <summary>
    /// 描述随机界面持续时间变量参数
    /// </summary>
    private float m_fWaitTime;//等待时间
    private float m_fWaitLimitTime;//最大等待时间
    /// <summary>
    /// 描述点选参数
    /// </summary>
    private bool m_bClick;
    /// <summary>
    /// 描述结束时间
    /// </summary>
    private float m_fEndTime;
    private float m_fEndLimitTime;
    /// <summary>
    /// 选择卡片位置
    /// </summary>
    public int m_iObjItemIdx;
    /// <summary>
    /// Public so that other code can set STATE_START; nothing in this class moves the state out of
    /// STATE_NONE.
    /// </summary>
    public CrossCardLogic.CrossCardState m_CrossCardState;
    public List<ItemPrize> m_CardPrizeLst = new List<ItemPrize>();
    /// <summary>
    /// These colour and scale values are read from the ini in Init and are not used anywhere else
    /// in this class.
    /// </summary>
    public float m_cLottery_R;
    public float m_cLottery_G;
    public float m_cLottery_B;
    public float m_cLotteryScale_X;
    public float m_cLotteryScale_Y;
    public float m_cLotteryScale_Z;

    private static CrossCardLogic s_Instance = null;
    public float fEndTime 
    {
        get { return m_fEndTime; }
        set { m_fEndTime = value; }
    }
    public float fEndLimitTime
    {
        get { return m_fEndLimitTime; }
        set { m_fEndLimitTime = value; }
    }
    public float fWaitTime 
    {
        get { return m_fWaitTime; }
        set { m_fWaitTime = value; }
    }
    public float fWaitLimitTime
    {
        get { return m_fWaitLimitTime; }
        set { m_fWaitLimitTime = value; }
    }
    public float fEffectLimitTime 
    {
        get { return m_fEffectTime; }
        set { m_fEffectTime = value; }
    }
    public float fEffectPlayTime 
    {
        get { return m_fEffectPlayTime; }
        set { m_fEffectPlayTime = value; }
    }
    public bool bClick 
    {
        get { return m_bClick; }
        set { m_bClick = value; }
    }
    public float fPlayTime 
    {
        get { return m_fPlaytime; }
        set { m_fPlaytime = value; }
    }
    public static CrossCardLogic Instance
    {
        get
        {
            // The instance is created on first access, so the ini values are read only once and
            // later ini changes are not picked up.
            if(s_Instance == null)
            {
                s_Instance = new CrossCardLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }
    private void Init()
    {
        fPlayTime = 0;
        fEffectLimitTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "PlayEffectTime", 0);
        fWaitLimitTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "WaitForTime", 0);
        fEndLimitTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "EndTime", 0);
        m_cLottery_R = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "LotteryR", 0);
        m_cLottery_G = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "LotteryG", 0);
        m_cLottery_B = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "LotteryB", 0);
        m_cLotteryScale_X = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "LotteryScale_X", 0);
        m_cLotteryScale_Y = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "LotteryScale_Y", 0);
        m_cLotteryScale_Z = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("CrossCard", "LotteryScale_Z", 0);
        fEffectPlayTime = 0;
        fWaitTime = 0;
        bClick = false;
        // A value of -1 means no card has been picked yet.
        m_iObjItemIdx = -1;
        m_CrossCardState = CrossCardLogic.CrossCardState.STATE_NONE;
    }
    public void Deal_ClictItem(int idx)
    {
        // Clicks outside STATE_START are ignored, so a second click during the effect cannot
        // replace the chosen index.
        if(m_CrossCardState != CrossCardState.STATE_START)
        {
            return;
        }
        m_iObjItemIdx = idx;
        GameObject obj = GlobalScriptInstanceMgr.Instance._DynamicUI.CrossCard.FindItemByIdx(idx);
        // This must come before PlayEffect, because PlayEffect only acts in STATE_PLAYEFFECT.
        m_CrossCardState = CrossCardState.STATE_PLAYEFFECT;
        PlayEffect(obj);
    }
    //播放特效
    private void PlayEffect(GameObject obj)
    {
        if(m_CrossCardState != CrossCardState.STATE_PLAYEFFECT)
        {
            return;
        }
        // With no card object the state stays at STATE_PLAYEFFECT, so FinishEffect does nothing
        // until the state is changed elsewhere.
        if (null == obj)
        {
            return;
        }
        EffLoadParam param = new EffLoadParam(fEffectLimitTime, true, obj.transform, Vector3.one, Vector3.zero);
        EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_KICKEGG, param);
        // Real time is unaffected by Time.timeScale, so this recorded start time stays valid while
        // the game is paused.
        fEffectPlayTime = Time.realtimeSinceStartup;
        m_CrossCardState = CrossCardState.STATE_FINISHEFFECT;
    }
    //结束播放
    public void FinishEffect()
    {
        if(m_CrossCardState != CrossCardState.STATE_FINISHEFFECT)
        {
            return;
        }
        ShowLottery();
        // Marks the start of the reveal stage on the same clock as fEffectPlayTime.
        fWaitTime = Time.realtimeSinceStartup;
        m_CrossCardState = CrossCardState.STATE_SHOWOTHERCARD;
    }
    public void ShowLottery()
    {
        // Returns on a null or empty prize list, but FinishEffect still advances the state. This
        // method has no state guard, so it can also be called outside FinishEffect.
        if(m_CardPrizeLst == null || m_CardPrizeLst.Count <= 0)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.CrossCard.ShowLotteryObj(m_iObjItemIdx, 0);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CrossCard.ChangeLotteryState();
    }
    //显示其它卡片
    public void ShowOther()
    {
        if(m_CrossCardState != CrossCardState.STATE_SHOWOTHERCARD)
        {
            return;
        } 
        GlobalScriptInstanceMgr.Instance._DynamicUI.CrossCard.ShowOtherObj();
        // Marks the start of the final wait.
        fEndTime = Time.realtimeSinceStartup;
        m_CrossCardState = CrossCardState.STATE_WAITEND;
    }
    public void EndWait()
    {
        if(m_CrossCardState != CrossCardState.STATE_WAITEND)
        {
            return;
        }
        ResetData();
    }
    /// <summary>
    /// Clears the timers, the click flag and the picked index back to their Init values. It keeps
    /// the ini-loaded limits and m_CardPrizeLst, then hands control to the result UI and destroys
    /// the card UI.
    /// </summary>
    private void ResetData()
    {
        fPlayTime = 0;
        fEffectPlayTime = 0;
        fWaitTime = 0;
        fEndTime = 0;
        bClick = false;
        m_iObjItemIdx = -1;
        m_CrossCardState = CrossCardLogic.CrossCardState.STATE_NONE;
        GlobalScriptInstanceMgr.Instance._MusicMain.SetAthleticsState(EAthleticsState.END_STATE_RESULT_UI);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CROSSCARD);
    }
    /// <summary>
    /// States advance in the declared order, and ResetData returns to STATE_NONE after
    /// STATE_WAITEND.
    /// </summary>
    public enum CrossCardState
    {
        STATE_NONE = 0,
        STATE_START,
        STATE_PLAYEFFECT,
        STATE_FINISHEFFECT,
        STATE_SHOWOTHERCARD,
        STATE_WAITEND,
    }
}
