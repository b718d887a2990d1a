/*
 * Plays queued level-up style effects one at a time through the singleton LevUpMgr. AddItem
 * appends a LevupItem, and Process, called repeatedly, works only on the head of the queue. Init
 * picks the effect and timings for the item's kind and starts loading; the EffectLoadSucess event
 * moves it to ShowEffect; LevupItem.Update switches it to the title and then to Destory on timers;
 * Process then frees and removes it. A head that has not finished within 10 seconds of leaving
 * Start is destroyed and dropped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;
/// <summary>
/// 升级管理器
/// </summary>
public class LevUpMgr
{
    /// <summary>
    /// States of one item, in the order Process advances it.
    /// </summary>
    public enum EffectState
    { 
        Start,
        Loading,
        ShowEffect,
        ShowTitle,
        Destory,
        Max,
    }

    /// <summary>
    /// Carries the kind, the server message used for the title text, the loaded effect id, two time
    /// stamps (TimeF for the current phase, StartTime for the timeout) and the label it wrote to.
    /// </summary>
    public class LevupItem
    {
        private EffectState m_eStatus;

        private ELevKind m_eType;

        private object m_Param;
        private int m_nEffectID;
        private float m_fTime;
        private float m_fStartTime;
        private GameObject m_objEffect;
        private float m_fShowEffectTime;
        private float m_fShowText;
        private UILabel m_Label;

        public float EffectTime
        {
            get
            {
                return m_fShowEffectTime;
            }
        }
        public float ShowTextTime
        {
            get
            {
                return m_fShowText;
            }
        }
        public float TimeF
        {
            get
            {
                return m_fTime;
            }
            set
            {
                m_fTime = value;
            }
        }

        public int EffectID
        {
            get
            {
                return m_nEffectID;
            }
        }

        public float StartTime
        {
            get
            {
                return m_fStartTime;
            }
            set
            {
                m_fStartTime = value;
            }
        }
        public object Param
        {
            get
            {
                return m_Param;
            }
            set
            {
                m_Param = value;
            }
        }

        public EffectState Status
        {
            get
            {
                return m_eStatus;
            }
            set
            {
                m_eStatus = value;
            }
        }

        public ELevKind LevKind
        {
            get
            {
                return m_eType;
            }
            set
            {
                m_eType = value;
            }
        }
        /// <summary>
        /// Only the kinds handled below pick an effect; each reads its effect and title durations
        /// from the levup section of the ini, and when no reader exists both durations stay 0.
        /// Course complete, VIP level and guild level fix the title phase at 0.1 seconds.
        /// </summary>
        public void Init()
        {
            EFFECT_ID eid = EFFECT_ID.EFFECT_ID_MAX;
            switch (m_eType)
            {
                case ELevKind.Lev:
                    {
                        eid = EFFECT_ID.EFFECT_ID_LEV_UP;
                        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                        {
                            m_fShowEffectTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "lveffecttime", 1.2f);
                            m_fShowText = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "showtest", 1.2f);

                        }

                    }
                    break;
                case ELevKind.PopularLev:
                    {
                        eid = EFFECT_ID.EFFECT_ID_POPULAR_LEVUP;
                        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                        {
                            m_fShowEffectTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "popeffecttime", 1.2f);
                            m_fShowText = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "showtest", 1.2f);

                        }

                    }
                    break;
                case ELevKind.CourseComplete:
                    {
                        eid = EFFECT_ID.EFFECT_ID_COURSE_COMPLETE;//课程完成
                        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                        {
                            m_fShowEffectTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "coursecompletetime", 3);
                            m_fShowText = 0.1f;

                        }
                        break;
                    }
                case ELevKind.VipLiveness:
                    {
                        eid = EFFECT_ID.EFFECT_ID_VIPLIVENESS;
                        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                        {
                            m_fShowEffectTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "viplivenesstime", 1.2f);
                            m_fShowText = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "showtest", 1.2f);

                        }
                        break;
                    }
                case ELevKind.VipLvl:
                    {
                        eid = EFFECT_ID.EFFECT_ID_VIPLVLUP;
                        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                        {
                            m_fShowEffectTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "viplvltime", 1.2f);
                            m_fShowText = 0.1f;
                        }
                        break;
                    }
                case ELevKind.GuildLvl:
                    {
                        eid = EFFECT_ID.EFFECT_ID_GUILDLVL;
                        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                        {
                            m_fShowEffectTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("levup", "guildlvltime", 1.2f);
                            m_fShowText = 0.1f;
                        }
                        break;
                    }
            }
            // Without particle data the item goes straight to Destory and is freed on the next
            // Process call.
            ParticleTabLine parline = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)eid);
            if (parline == null)
            {
                Status = EffectState.Destory;
                return;
            }
            // Loading is asynchronous; the id returned here is what EffectLoadScuess compares
            // against.
            m_nEffectID = EffectTools.LoadAsset(parline.M_szPKGName, eid, parline.M_szName, false);
            Status = EffectState.Loading;
        }
        /// <summary>
        /// Does nothing during a Dance stage, which pauses the phase timers, though Process's
        /// 10-second limit keeps running. With the 1.2-second defaults an item shows the effect for
        /// just over 1.2 seconds, then the title for just over 1.2 more.
        /// </summary>
        public void Update()
        {
            if (StageMgr.Instance.StageType == EStageType.Dance)
            {
                return;
            }

            switch (Status)
            {
                case EffectState.ShowEffect:
                    {
                        if (Time.realtimeSinceStartup - TimeF > EffectTime)
                        {
                            Status = EffectState.ShowTitle;
                            ProcessTitle();
                            TimeF = Time.realtimeSinceStartup;
                        }
                    }
                    break;
                case EffectState.ShowTitle:
                    {
                        if (Time.realtimeSinceStartup - TimeF > ShowTextTime)
                        {
                            Status = EffectState.Destory;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Frees the effect object and its loaded asset and blanks the label chosen by
        /// ProcessTitle, if any; used both on normal completion and on timeout.
        /// </summary>
        public void Destory()
        {
            if (null != m_objEffect)
            {
                GameObject.DestroyImmediate(m_objEffect);
            }
            EffectTools.Instance.Delete(m_nEffectID);
            SetTitle(string.Empty);
        }

        /// <summary>
        /// Picks the shared public label and its text by kind: plain, VIP liveness and guild levels
        /// write Lv N to LevUpLabel, popularity level writes the sex-specific title to TitleLabel,
        /// and course complete and VIP level write nothing. A missing Param or public UI leaves the
        /// label untouched.
        /// </summary>
        public void ProcessTitle()
        {
            if (Param == null || GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI == null)
            {
                return;
            }
            string strInfo = string.Empty;
            switch (m_eType)
            {
                case ELevKind.Lev:
                    {

                        m_Label = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.LevUpLabel;
                        SCLevelUpMsg msg = Param as SCLevelUpMsg;
                        if (msg != null)
                        {
                            // e.g. CurrentLevel 12 gives Lv 12.
                            strInfo = "Lv " + msg.CurrentLevel.ToString();
                        }
                    }
                    break;
                case ELevKind.PopularLev:
                    {
                        m_Label = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.TitleLabel;
                        SCPopularityLevelUpMsg msg = Param as SCPopularityLevelUpMsg;
                        if (msg != null)
                        {
                            PopularityLevel ply = GlobalScriptInstanceMgr.Instance._DataLoader.GetPopularityLevel(msg.CurrentLevel);
                            if (ply != null && ControlPlayer.UserInfo != null)
                            {
                                strInfo = ControlPlayer.UserInfo.Sex == 0 ? ply.TitleMale : ply.TitleFemale;
                            }

                        }
                    }
                    break;
                case ELevKind.CourseComplete:
                    {
                        break;
                    }

                case ELevKind.VipLiveness:

                    {
                        m_Label = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.LevUpLabel;
                        SCActiveLevelUpMsg msg = Param as SCActiveLevelUpMsg;
                        if (msg != null)
                        {
                            strInfo = "Lv " + msg.CurrentLevel.ToString();
                        }
                        break;
                    }
                case ELevKind.VipLvl:
                    {
                        break;
                    }
                case ELevKind.GuildLvl:
                    {
                        m_Label = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.LevUpLabel;
                        SCGuildLevelUpMsg msg = Param as SCGuildLevelUpMsg;
                        if (msg != null)
                        {
                            strInfo = "Lv " + msg.CurrentLevel.ToString();
                        }
                        break;
                    }

            }
            SetTitle(strInfo);
        }


        /// <summary>
        /// Does nothing until ProcessTitle has chosen a label.
        /// </summary>
        private void SetTitle(string strInfo)
        {
            if (null != m_Label && strInfo != null)
            {
                m_Label.text = strInfo;
            }
        }
        /// <summary>
        /// Needs the public UI's effect parent; the clone is placed at its origin with unit scale.
        /// If creation fails, the phase timing still runs without a visible effect.
        /// </summary>
        public void PlayEffect()
        {
            if (GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI == null || GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.EffectParent == null)
            {
                return;
            }
            m_objEffect = EffectTools.Instance.CreateEffectObject(m_nEffectID, true);
            if (null == m_objEffect)
            {
                return;
            }
            m_objEffect.transform.parent = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.EffectParent.transform;
            m_objEffect.transform.localPosition = Vector3.zero;
            m_objEffect.transform.localScale = Vector3.one;
        }
    }

    private List<LevupItem> m_lstItems = new List<LevupItem>();

    /// <summary>
    /// Created when the class is first used, which also registers the load-complete handler through
    /// the constructor.
    /// </summary>
    private static readonly LevUpMgr s_Instance = new LevUpMgr();

    public static LevUpMgr Instance
    {
        get
        {
            return s_Instance;
        }
    }
    public LevUpMgr()
    {
        EventMgr.Instance.RegisterEvent(EEventType.EffectLoadSucess, EffectLoadScuess);
    }

    //加载完成影响后处理状态
    private void EffectLoadScuess(object obj)
    {
        // Only the head item can react: a load for any other effect id, or one finishing before
        // its item reaches the head, is ignored. obj must be a boxed int.
        if (m_lstItems.Count <= 0)
        {
            return;
        }
        if (obj == null)
        {
            return;
        }
        int nEffectID = (int)obj;
        LevupItem item = m_lstItems[0];
        if (item == null)
        {
            return;
        }
        if (item.EffectID == nEffectID)
        {
            item.Status = EffectState.ShowEffect;
            item.PlayEffect();
            // Starts the effect-phase timer that LevupItem.Update measures.
            item.TimeF = Time.realtimeSinceStartup;
        }

    }


    /// <summary>
    /// The queue has no length limit; the item waits in Start until it reaches the head, since
    /// Process touches only index 0.
    /// </summary>
    public void AddItem(ELevKind eType, object param)
    {
        LevupItem item = new LevupItem();
        item.LevKind = eType;
        item.Param = param;
        item.Status = EffectState.Start;
        item.StartTime = Time.realtimeSinceStartup;
        m_lstItems.Add(item);
    }


    /// <summary>
    /// A null head is removed and the call returns, so each call handles one entry.
    /// </summary>
    public void Process()
    {
        if (m_lstItems == null || m_lstItems.Count <= 0)
        {
            return;
        }
        LevupItem item = m_lstItems[0];
        if (item == null)
        {
            m_lstItems.RemoveAt(0);
            return;
        }
        // Keeps refreshing the timeout stamp while in Start, so the 10 seconds count from the call
        // that runs Init, not from AddItem.
        if (item.Status == EffectState.Start)
        {
            item.StartTime = Time.realtimeSinceStartup;
        }
        if (Time.realtimeSinceStartup - item.StartTime > 10)//10秒没有做完，强行结束。
        {
            item.Destory();
            m_lstItems.RemoveAt(0);
            return;
        }
        // Update runs before the switch, so an item that reaches Destory on its timer is freed in
        // the same call; Loading, ShowEffect and ShowTitle need nothing more here.
        item.Update();
        switch (item.Status)
        {
            case EffectState.Start:
                item.Init();
                break;
            case EffectState.Loading:
                break;
            case EffectState.ShowEffect:
                break;
            case EffectState.ShowTitle:
                break;
            case EffectState.Destory:
                item.Destory();
                m_lstItems.RemoveAt(0);
                break;

        }
    }
}
