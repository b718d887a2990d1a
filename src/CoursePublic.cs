/*
 * Controls the visibility of a course entry object and of a particle effect attached under it.
 * LoadEff requests the effect asynchronously, and LoadEffEnd attaches it when the matching load
 * event arrives. Update rechecks the UI and room state once per real-time second and applies the
 * result through Visble. Destory removes the listener and deletes the effect.
 */
using System;
using UnityEngine;

public class CoursePublic
{
    private const float m_fTickTime = 1.0f; 
    private GameObject m_objCourseMain;
    private GameObject m_objEffect;

    private int m_iEffectId;

    /// <summary>
    /// Next real time at which Update does its check; the starting value of 0 lets the first call
    /// run.
    /// </summary>
    private float m_fTime = 0.0f;

    public CoursePublic()
    {
    }

    public void Init(string strRoot)
    {
        m_objCourseMain = GameObject.Find(strRoot);
    }

    public void Destory()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.EffectLoadSucess, LoadEffEnd);
        if (null != m_objEffect)
        {
            UnityEngine.Object.DestroyImmediate(m_objEffect);
            m_objEffect = null;
        }
        EffectTools.Instance.Delete(m_iEffectId);
    }

    public void LoadEff()
    {
        EventMgr.Instance.RegisterEvent(EEventType.EffectLoadSucess, LoadEffEnd);
        ParticleTabLine pData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(940);
        if (pData != null)
        {
            m_iEffectId = EffectTools.LoadAsset(pData.M_szPKGName, (EFFECT_ID)pData.M_wId, pData.M_szName, false);
        }
    }

    /// <summary>
    /// Every finished load reaches this handler, so the id check stops other effects from being
    /// attached here. The listener is dropped only once this effect has arrived, and obj must be a
    /// boxed int.
    /// </summary>
    public void LoadEffEnd(object obj)
    {
        if(obj == null)
        {
            return;
        }

        int key = (int)obj;
        if(key != m_iEffectId)
        {
            return;
        }

        EventMgr.Instance.UnRegisterEvent(EEventType.EffectLoadSucess, LoadEffEnd);

        if (null != m_objCourseMain)
        {
            m_objEffect = EffectTools.Instance.CreateEffectObject(m_iEffectId, true);
            if (null != m_objEffect)
            {
                m_objEffect.transform.parent = m_objCourseMain.transform;
                m_objEffect.transform.localPosition = Vector3.zero;
                m_objEffect.transform.localScale = Vector3.one;
            }
        }
    }

    public void Update()
    {
        float nowTime = Time.realtimeSinceStartup;
        if (nowTime < m_fTime)
        {
            return;
        }

        // Throttles the check: a call at 3.2 s runs it and the next run happens at 4.2 s or later.
        m_fTime = nowTime + m_fTickTime;

        // The defaults keep both hidden when the course UI exists or when the player is not in an
        // invite room outside a dance stage.
        bool visObj = false;
        bool visEffect = false;

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI.IsCreate())
        {
            visObj = false;
            visEffect = false;
        }
        else if (MatchRoom.Instance.InInviteRoom && StageMgr.Instance.StageType != EStageType.Dance)
        {
            visObj = true;
            // The effect shows only after at least one task is complete, and a wedding room hides
            // both the object and the effect.
            if (CourseLogic.Instance.GetCompleteTaskCount() > 0)
            {
                visEffect = true;
            }

            if(MatchRoom.Instance.bWeddingRoom)
            {
                visObj = false;
                visEffect = false;
            }
        }
        Visble(visObj, visEffect);
    }

    /// <summary>
    /// SetActive is called only when the state actually differs.
    /// </summary>
    public void Visble(bool bVisObj, bool bVisEff)
    {
        if (null != m_objCourseMain)
        {
            if (m_objCourseMain.activeSelf != bVisObj)
            {
                m_objCourseMain.SetActive(bVisObj);
            }
        }
        if (null != m_objEffect)
        {
            if (m_objEffect.activeSelf != bVisEff)
            {
                m_objEffect.SetActive(bVisEff);
            }
        }
    }
}
