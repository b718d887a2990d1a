/*
 * Builds the pass-mode result and award panel. On init it finds the star sprites, the result
 * banner, the star-effect anchor, three buttons and the level-detail child, shows the total star
 * count, and then notifies PassModeAwardMgr that loading is done. After that, callers drive the
 * panel through the button-visibility setters and ShowStars. The PassMode_ShowAwardDetail event
 * passes chapter detail to the level-detail panel. That event is registered in OnInitMainUI and
 * removed in OnDestroyUI, which also notifies the manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIPassModeAward : GUIBase
{
    UILabel txtTotalStars = null;
    List<UISprite> m_StarSpriteList = new List<UISprite>();
   
    UISprite	m_SuccessSprite = null;
    UnityEngine.GameObject  m_StarEffectParent = null;
    
    GameObject m_ReplayButtonObj;
    GameObject m_GetAwardButtonObj;
    GameObject m_GetOKButtonObj;

    PassModeLevelDetail levelDetaiPanel = null;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        // OnDestroyUI unregisters this same method reference, so the handler must stay the same
        // method for the pair to match.
        EventMgr.Instance.RegisterEvent(EEventType.PassMode_ShowAwardDetail, OnShowLevelDetail);

        // Places the panel at z -13000, 3000 units beyond the -10000 returned by showBackgroundPos
        // for the mask.
        m_UIObject.transform.localPosition = new Vector3(0, 0, -13000.0f);

        GameObject obj = null;

        obj = GameObject.Find(m_strUIRoot + "/MainUI/StarGroup/Succeed");
        if (obj != null)
        {
           	m_SuccessSprite = obj.GetComponent<UISprite>();
        }

        // Cleared so a repeated init does not append duplicates. Only Star1..Star3 objects that
        // exist and carry a UISprite are added, so a missing Star2 would put Star3 at index 1.
        m_StarSpriteList.Clear();
        for (int i = 1; i <= 3; ++i)
        {
            obj = GameObject.Find(m_strUIRoot + "/MainUI/StarGroup/Star" + i.ToString());
            if (obj != null)
            {
                UISprite starSprite = obj.GetComponent<UISprite>();
                if (starSprite != null)
                {
                    m_StarSpriteList.Add(starSprite);
                }
            }
        }

        txtTotalStars = NGUITools.FindChildComponent<UILabel>(m_UIObject, "MainUI/BaseInfo/Star/StarValue");

        m_StarEffectParent = GameObject.Find(m_strUIRoot + "/MainUI/StarGroup/StarParent");

        m_ReplayButtonObj = GameObject.Find(m_strUIRoot + "/MainUI/ButtonGroup/ReplayButton");
        m_GetAwardButtonObj = GameObject.Find(m_strUIRoot + "/MainUI/ButtonGroup/GetAwardButton");
        m_GetOKButtonObj = GameObject.Find(m_strUIRoot + "/MainUI/ButtonGroup/StartButton");
        levelDetaiPanel = NGUITools.FindChildComponent<PassModeLevelDetail>(m_UIObject, "MainUI/LevelInfo");

        if (null != txtTotalStars)
        {
            txtTotalStars.text = PassModeMgr.Instance.TotalStarCount.ToString();
        }

        // Called last, after every reference above has been looked up; an early return on a null
        // m_UIObject skips this notification.
        PassModeAwardMgr.Instance.LoadUIFinish();
    }
    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.PassMode_ShowAwardDetail, OnShowLevelDetail);

        // The manager is notified after the event handler has been removed.
        PassModeAwardMgr.Instance.OnUIDestroy();
    }
    public override void OnFocus(object obj)
    {
    }

    //背景遮罩设定
    public override EBackgroundState showBackgroundState
    {
        get
        {
            return EBackgroundState.Show;
        }
    }

    //背景遮罩设定
    public override Vector3 showBackgroundPos
    {
        get 
        {
            return new Vector3(0f, 0f,-10000f);
        }
    }

    /// <summary>
    /// Write-only; does nothing if the button was not found during init.
    /// </summary>
    public bool VisibleRetryBtn
    {
        set
        {
            if (m_ReplayButtonObj != null)
            {
                    m_ReplayButtonObj.SetActive(value);
            }
        }
    }

    public bool VisibleGetAwardBtn
    {
        set
        {
            if (m_GetAwardButtonObj != null)
            {
                m_GetAwardButtonObj.SetActive(value);
            }
        }
    }

    public bool VisibleOKBtn
    {
        set
        {
            if (m_GetOKButtonObj != null)
            {
                m_GetOKButtonObj.SetActive(value);
            }
        }
    }

    public void ShowAwardInfo()
    {
    }

    /// <summary>
    /// Sprites at indexes below nCount get the lit image, the rest get the gray one. For example,
    /// nCount 2 with three stars lights indexes 0 and 1 and grays index 2; a count above the list
    /// size lights all of them.
    /// </summary>
    public void ShowStars(int nCount)
    {
        if (m_StarSpriteList != null && m_StarSpriteList.Count > 0)
        {
            for (int i = 0; i < m_StarSpriteList.Count; i++)
            {
                UISprite sprite = m_StarSpriteList[i];
                if (sprite != null)
                {
                    if (i < nCount)
                    {
                        sprite.spriteName = "Star";
                    }
                    else
                    {
                        sprite.spriteName = "StarGray";
                    }
                }
            }
        }

        // Each count from 0 to 3 selects its own effect id; any other count leaves the id at 0,
        // which is still cast and played.
        int effectId = 0;
        if (nCount == 0)
        {
            effectId = 958;
        }
        else if (nCount == 1)
        {
            effectId = 959;
        }
        else if (nCount == 2)
        {
            effectId = 960;
        }
        else if (nCount == 3)
        {
            effectId = 961;
        }

        // The effect is parented under the StarParent anchor with unit scale and a zero offset.
        EffLoadParam param = new EffLoadParam(9999f, true, m_StarEffectParent.transform, Vector3.one, Vector3.zero);
        EffectTools.AutoPlayAndDel((EFFECT_ID)effectId, param);

        // The banner shows success for any positive count and failure for zero or negative.
        if (nCount > 0)
        {
            if (m_SuccessSprite != null)   m_SuccessSprite.spriteName = "FontSucceed";
        }
        else
        {
            if (m_SuccessSprite != null) m_SuccessSprite.spriteName = "FontLose";
        }
    }

    public void ShowMissionInfo()
    {
    }

    /// <summary>
    /// param is cast to PassModeMgr.ChapterDetailInfo, so any other type throws; the call is
    /// dropped if the level-detail panel was not found.
    /// </summary>
    private void OnShowLevelDetail(object param)
    {
        if (null != levelDetaiPanel)
        {
            levelDetaiPanel.SetInfo((PassModeMgr.ChapterDetailInfo)param);
        }
    }

}
