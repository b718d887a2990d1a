/*
 * Shows one level-up notice at a time, for character level, VIP level or popularity level, each in
 * its own subview with its own preloaded effect. On init it registers Switch for NextLevUp events,
 * binds the three views under the UI root, and calls Switch once for the entry already queued.
 * Switch takes the current entry from LevUpWithUIMgr, hides every view and destroys their effect
 * objects, and then shows only the view matching the entry's kind. OnDestroyUI releases the
 * preloaded effects, clears the manager and unregisters Switch.
 */
using UnityEngine;
using ZenmeTec;
/*
*等级提升界面
*/

public class GUILevUp : GUIBase
{
    /// <summary>
    /// Character level view. It fills a level line and a stamina line from an SCLevelUpMsg and
    /// plays an effect.
    /// </summary>
    public class LevView
    {
        private GameObject m_Object;
        private UILabel m_TipLabel;
        private UILabel m_LevLabel;
        //新增提升体力描述
        private UILabel m_lblActionPower;
        private GameObject m_objEffect;
        private GameObject m_objEffectParent;

        public LevView()
        { 
        }

        /// <summary>
        /// Each child is looked up by path, and one that is missing stays null and is skipped in
        /// UpdateInfo.
        /// </summary>
        public void Init(string strRoot)
        {
            m_Object = GameObject.Find(strRoot);
            m_objEffectParent = GameObject.Find(strRoot + "/EffectParent");
            GameObject obj = null;
            obj = GameObject.Find(strRoot + "/Tips");
            if (null != obj)
            {
                m_TipLabel = obj.GetComponent<UILabel>();
            }
            //等级
            obj = GameObject.Find(strRoot + "/Tips1");
            if (null != obj)
            {
                m_LevLabel = obj.GetComponent<UILabel>();
            }
            //体力
            obj = GameObject.Find(strRoot + "/ActionPower");
            if (null != obj)
            {
                m_lblActionPower = obj.GetComponent<UILabel>();
            }
        }

        /// <summary>
        /// This destroys only the effect object, not the view. Unity treats a destroyed object as
        /// null, so calling this again without a new effect does nothing.
        /// </summary>
        public void Destory()
        {
            if (null != m_objEffect)
            {
                GameObject.DestroyImmediate(m_objEffect);
            }
        }

        /// <summary>
        /// There is only a setter, and it does nothing when the view root was not found.
        /// </summary>
        public bool Visiable
        {
            set
            {
                if (null == m_Object)
                {
                    return;
                }
                m_Object.SetActive(value);
            }
        }

        /// <summary>
        /// Anything other than an SCLevelUpMsg changes nothing and creates no effect.
        /// </summary>
        public void UpdateInfo(object param,int effectid)
        {
            SCLevelUpMsg stNetInfo = param as SCLevelUpMsg;
            if (stNetInfo == null)
            {
                return;
            }
            m_objEffect = CreateEffect(m_objEffectParent, effectid);
            if (null != m_TipLabel)
            {
                m_TipLabel.text = string.Empty;
            }
            if (null != m_LevLabel)
            {
                // The message text is used as a format string, with the new level as its single
                // argument.
                string strMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.LEVUP_TIP);
                if (strMsg != null)
                {
                    m_LevLabel.text = string.Format(strMsg, stNetInfo.CurrentLevel);
                }
            }
            if (null != m_lblActionPower)
            {
                m_lblActionPower.text = PhysicalSystemLogic.Instance.showLevelUpMsg();
            }
        }
    }

    /// <summary>
    /// VIP view has no labels, and UpdateInfo ignores param and only plays the effect.
    /// </summary>
    public class VipView
    {
        private GameObject m_Object;
        private GameObject m_objEffect;
        private GameObject m_objEffectParent;

        public VipView()
        { 
        }

        public void Init(string strRoot)
        {
            m_Object = GameObject.Find(strRoot);
            m_objEffectParent = GameObject.Find(strRoot + "/EffectParent");
        }

        public void Destory()
        {
            if (null != m_objEffect)
            {
                GameObject.DestroyImmediate(m_objEffect);
            }
        }

        public bool Visiable
        {
            set
            {
                if (null == m_Object)
                {
                    return;
                }
                m_Object.SetActive(value);
            }
        }

        public void UpdateInfo(object param,int effectid)
        {
            m_objEffect = CreateEffect(m_objEffectParent, effectid);
        }
    }

    /// <summary>
    /// Popularity view. It shows the title for the new popularity level, chosen by the player's
    /// sex.
    /// </summary>
    public class PopView
    {
        private GameObject m_Object;
        private UILabel m_CurrTitle;
        private GameObject m_objEffect;
        private GameObject m_objEffectParent;

        public PopView()
        { 
        }

        public void Init(string strRoot)
        {
            m_Object = GameObject.Find(strRoot);
            m_objEffectParent = GameObject.Find(strRoot + "/EffectParent");
            GameObject obj = null;
            obj = GameObject.Find(strRoot + "/title");
            if (null != obj)
            {
                m_CurrTitle = obj.GetComponent<UILabel>();
            }
        }

        public void Destory()
        {
            if (null != m_objEffect)
            {
                GameObject.DestroyImmediate(m_objEffect);
            }
        }

        public void UpdateInfo(object obj,int effectid)
        {
            SCPopularityLevelUpMsg reply = obj as SCPopularityLevelUpMsg;
            if(reply == null)
            {
                return;
            }
            // An effect is created only when a controlled player exists, because the title choice
            // below reads its sex.
            if (reply == null || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                return;
            }
            m_objEffect = CreateEffect(m_objEffectParent, effectid);
            if (null != m_CurrTitle)
            {
                PopularityLevel curr = GlobalScriptInstanceMgr.Instance._DataLoader.GetPopularityLevel(reply.CurrentLevel);
                if (curr != null)
                {
                    // PlayerSex 0 picks TitleMale, and any other value picks TitleFemale.
                    m_CurrTitle.text = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 0 ? curr.TitleMale : curr.TitleFemale;
                }
            }
        }

        public bool Visiable
        {
            set
            {
                if (null == m_Object)
                {
                    return;
                }
                m_Object.SetActive(value);
            }
        }
    }

    /// <summary>
    /// Effect IDs from OnPreLoadUI. A value of 0 means not loaded, which OnDestroyUI checks before
    /// deleting.
    /// </summary>
    private int m_nLevUpEffect;
    private int m_nVipEffect;
    private int m_nPopEffect;
    LevView m_LevView = new LevView();
    VipView m_VipView = new VipView();
    PopView m_PopView = new PopView();

    public GUILevUp()
    { 
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Registration comes first, and Switch(null) then shows the entry already queued, since
        // Switch ignores its argument.
        EventMgr.Instance.RegisterEvent(EEventType.NextLevUp, Switch);
        m_LevView.Init(m_strUIRoot + "/LevUpView");
        m_VipView.Init(m_strUIRoot + "/VipView");
        m_PopView.Init(m_strUIRoot + "/PopView");
        Switch(null);
    }

    public override void OnDestroyUI()
    {
        if (0 != m_nLevUpEffect)
        {
            EffectTools.Instance.Delete(m_nLevUpEffect);
            m_nLevUpEffect = 0;
        }
        if (0 != m_nVipEffect)
        {
            EffectTools.Instance.Delete(m_nVipEffect);
            m_nVipEffect = 0;
        }
        if (0 != m_nPopEffect)
        {
            EffectTools.Instance.Delete(m_nPopEffect);
            m_nPopEffect = 0;
        }
        LevUpWithUIMgr.Instance.Clear();
        EventMgr.Instance.UnRegisterEvent(EEventType.NextLevUp, Switch);
    }

    public override void OnFocus(object obj)
    { 
    }

    //预载特效
    public override int OnPreLoadUI(string strAsset)
    {
        ParticleTabLine par = null;
        // Each effect loads on its own, so a missing table row leaves only that ID at 0. The
        // method returns 0 whatever loaded.
        par = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_LEV_UP);
        if (par != null)
        {
            m_nLevUpEffect = EffectTools.LoadAsset(par.M_szPKGName,(EFFECT_ID)par.M_wId, par.M_szName, false, strAsset);
        }
        par = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_POPULAR_LEVUP);
        if (par != null)
        {
            m_nPopEffect = EffectTools.LoadAsset(par.M_szPKGName, (EFFECT_ID)par.M_wId, par.M_szName, false, strAsset);
        }
        par = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_VIPLVLUP);
        if (par != null)
        {
            m_nVipEffect = EffectTools.LoadAsset(par.M_szPKGName, (EFFECT_ID)par.M_wId, par.M_szName, false, strAsset);
        }
        return 0;
    }

    void Switch(object obj)
    {
       // With no queued entry, whatever view is showing stays as it is.
       LevUpWithUIMgr.LevItem item = LevUpWithUIMgr.Instance.GetCurrItem();
       if (null == item)
       {
           return;
       }
       // Every view is hidden and its effect destroyed before one is shown, so effect objects do
       // not pile up across successive NextLevUp events.
       m_LevView.Visiable = false;
       m_LevView.Destory();
       m_VipView.Visiable = false;
       m_VipView.Destory();
       m_PopView.Visiable = false;
       m_PopView.Destory();
       switch (item.Type)
       {
           case ELevKind.Lev:
               m_LevView.Visiable = true;
               m_LevView.UpdateInfo(item.Param, m_nLevUpEffect);
               break;
           case ELevKind.VipLvl:
               m_VipView.Visiable = true;
               m_VipView.UpdateInfo(item.Param, m_nVipEffect);
               break;
           case ELevKind.PopularLev:
               m_PopView.Visiable = true;
               m_PopView.UpdateInfo(item.Param, m_nPopEffect);
               break;
           // An unknown kind leaves all three views hidden.
           default:
               break;
       }
    }
    /// <summary>
    /// Creates the effect and places it at the parent's local origin with unit scale. A null parent
    /// returns null and creates nothing.
    /// </summary>
    public static GameObject CreateEffect(GameObject parent,int nEffectID)
    {
        if (null == parent)
        {
            return null;
        }
        GameObject objEffect = EffectTools.Instance.CreateEffectObject(nEffectID, true);
        objEffect.transform.parent = parent.transform;
        objEffect.transform.localPosition = Vector3.zero;
        objEffect.transform.localScale = Vector3.one;
        return objEffect;
    }
}
