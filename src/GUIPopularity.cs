/*
 * Lists every popularity level as a row and lets the local player claim level rewards.
 * OpenPopularTitle stores the business card being viewed in the static s_CardInfo and asks the
 * dynamic UI to create the panel. OnInitMainUI then finds the template row, grid and header
 * labels, reads the level cap and builds the rows. Each PopularItem fills one cloned row from a
 * PopularityLevel and re-evaluates its claim button whenever the UpdateChatProperty event fires.
 * OnDestroyUI destroys the rows, forgets the card and unregisters the handler.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;
/// <summary>
/// 人气头衔界面
/// </summary>
public class GUIPopularity : GUIBase
{

    /// <summary>
    /// One cloned row: its title follows the viewed card's sex, while the highlight and the claim
    /// button follow the local player's level and award flags.
    /// </summary>
    public class PopularItem
    {
        private GameObject m_Obj;

        private UILabel m_PopTitleLabel;

        private UILabel m_PopValueLabel;
        private UILabel m_PopLevLabel;

        private GameObject m_objBack;

        private UISprite m_BackSprite;


        private PopularityEvent m_Event;

        private UISprite m_AwardSprite;

        private BoxCollider m_AwardCollider;

        private GameObject m_objAward;

        private PopularityLevel m_info;

        public PopularItem()
        {

        }
        /// <summary>
        /// obj must be active and strRoot must be its full path, since every child is found with
        /// GameObject.Find; the labels are filled only when the title label, the card and info all
        /// exist.
        /// </summary>
        public void Init(GameObject obj, string strRoot, PopularityLevel info)
        {
            m_Obj = obj;
            m_info = info;
            m_objBack = GameObject.Find(strRoot + "/BackNormal");
            if (null != m_objBack)
            {
                m_BackSprite = m_objBack.GetComponent<UISprite>();

            }


            GameObject obj1 = null;
            obj1 = GameObject.Find(strRoot + "/Chenghao/Label");
            if (null != obj1)
            {
                m_PopTitleLabel = obj1.GetComponent<UILabel>();
            }
            obj1 = GameObject.Find(strRoot + "/Lv/Label");
            if (null != obj1)
            {
                m_PopLevLabel = obj1.GetComponent<UILabel>();
            }

            obj1 = GameObject.Find(strRoot + "/Pop/Label");
            if (null != obj1)
            {
                m_PopValueLabel = obj1.GetComponent<UILabel>();
            }

            m_objAward = GameObject.Find(strRoot + "/ReceiveButton");
            if (null != m_objAward)
            {
                m_Event = m_objAward.GetComponent<PopularityEvent>();
                m_AwardCollider = m_objAward.GetComponent<BoxCollider>();
            }
            obj1 = GameObject.Find(strRoot + "/ReceiveButton/Background");
            if (null != obj1)
            {
                m_AwardSprite = obj1.GetComponent<UISprite>();
            }

            if (null != m_PopTitleLabel && s_CardInfo != null && info != null)
            {

                if (null != m_PopTitleLabel)
                {
                    // Sex 0 selects the male title, and any other value the female one.
                    m_PopTitleLabel.text = s_CardInfo.Sex == 0 ? info.TitleMale : info.TitleFemale;
                }
                if (null != m_PopValueLabel)
                {
                    m_PopValueLabel.text = info.NPopularity.ToString();
                }
                if (null != m_PopLevLabel)
                {
                    m_PopLevLabel.text = info.NLevel.ToString();
                }

                if (null != m_BackSprite)
                {
                    // Only the row whose level equals the local player's current popularity level
                    // gets the pressed background.
                    m_BackSprite.spriteName = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ChatPopularityLev == info.NLevel ? "BackPressed" : "BackNormal";
                }
                UpdateAward();
            }

        }
        public void Destroy()
        {
            if (null != m_Obj)
            {
                GameObject.DestroyImmediate(m_Obj);
            }
        }

        /// <summary>
        /// The button is hidden when the card belongs to someone else or when the player's level is
        /// below this row's; e.g. at level 5, rows 1 to 5 show a button and row 6 onward do not.
        /// </summary>
        public void UpdateAward()
        {
            if (m_info == null)
            {
                return;
            }
            if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId != s_CardInfo.CharId
                || GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ChatPopularityLev < m_info.NLevel)
            {
                if (null != m_objAward)
                {
                    m_objAward.SetActive(false);
                }
            }
            else
            {
                if (null != m_objAward)
                {
                    m_objAward.SetActive(true);
                }
                if (null != m_Event)
                {
                    // Hands this row's level to the button's event component.
                    m_Event.m_pop = m_info;
                }
                
                // A set award flag means already claimed: the Back1 sprite is shown and the
                // collider is disabled so the button cannot be pressed; otherwise Back2 is shown
                // with a clickable button.
                bool bSate = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(m_info.AwardFlag);
                if (null != m_AwardSprite)
                {
                    m_AwardSprite.spriteName = bSate ? "Back1" : "Back2";
                }

                if (null != m_AwardCollider)
                {
                    m_AwardCollider.enabled = !bSate;
                }
                
               
            }
        }

    }

    private List<PopularItem> m_lstItems = new List<PopularItem>();

    private GameObject m_objCopy;
    private UIGrid m_Grid;
    private GameObject m_objParent;

    private UILabel m_PopTitleLabel;

    private UILabel m_PopValueLabel;
   

    /// <summary>
    /// Static so OpenPopularTitle can set it before the panel instance exists; Init builds no rows
    /// while it is null.
    /// </summary>
    private static BusinessCardInfo s_CardInfo = null;

    /// <summary>
    /// Rows whose level exceeds this are skipped; the large default keeps every row unless the
    /// config provides MaxPopLevel.
    /// </summary>
    private int m_OpenLimit = 9999999;

    /// <summary>
    /// A null card is ignored and no panel is requested.
    /// </summary>
    public static void OpenPopularTitle(BusinessCardInfo info)
    {
        if (info == null)
        {
            return;
        }
        s_CardInfo = info;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PopularityUI, EUIShowType.Child);
    }

    //领奖励
    public static void Award(PopularityLevel pop)
    {
        // Does nothing for a null level or one whose award flag is already set; otherwise sends
        // the level, narrowed to short, as a prize request.
        if (pop == null)
        {
            return;
        }
        //已经领取过则不再提交请求
        if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(pop.AwardFlag))
        {
            return;
        }
        CSGetPopLevelPrizeMsg msg = new CSGetPopLevelPrizeMsg();
        msg.PopLevel = (short)pop.NLevel;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }

        // Registered before the rows exist so their award states refresh on property changes;
        // OnDestroyUI unregisters it.
        EventMgr.Instance.RegisterEvent(EEventType.UpdateChatProperty, UpdateChatProperty);
        m_objCopy = GameObject.Find(m_strUIRoot + "/Main/List/BaseInfo");
        if (null != m_objCopy)
        {
            // The template is hidden so only clones appear in the list; it is looked up before
            // being hidden, because GameObject.Find skips inactive objects.
            m_objCopy.SetActive(false);
        }
        m_objParent = GameObject.Find(m_strUIRoot + "/Main/List/LstPanel/Grid");
        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
        }


        GameObject obj = null;
        obj = GameObject.Find(m_strUIRoot + "/Main/TopInfo/Chenghao/Label");
        if (null != obj)
        {
            m_PopTitleLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/TopInfo/Label2");
        if (null != obj)
        {
            m_PopValueLabel = obj.GetComponent<UILabel>();
        }
        BaseCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
        if (cfg != null && cfg.LevelControlCfg != null)
        {
            m_OpenLimit = cfg.LevelControlCfg.MaxPopLevel;
        }
        // Runs last because it needs the grid, template, parent and level cap found above.
        Init();
    }
    public override void OnDestroyUI()
    {
        Clear();
        // Cleared so a later open has to supply a card again.
        s_CardInfo = null;
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateChatProperty, UpdateChatProperty);
    }

    public override void OnFocus(object obj)
    {
    }

    private void Clear()
    {
        if (m_lstItems == null)
        {
            return;
        }
        foreach (PopularItem item in m_lstItems)
        {
            if (item == null)
            {
                continue;
            }
            item.Destroy();
        }
        m_lstItems.Clear();

    }

    /// <summary>
    /// Rebuilds from scratch: old rows are destroyed first, and nothing is built unless the card
    /// and every list widget were found.
    /// </summary>
    private void Init()
    {
        Clear();
        if (s_CardInfo == null 
            || null == m_Grid
            || null == m_objCopy
            || null == m_objParent
            || null == m_lstItems)
        {
            return;
        }
        //目前战队还没有，传人气等级
        if (null != m_PopTitleLabel)
        {
            // The header shows the local player's own title and popularity, not the viewed card's.
            int nIndex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ChatPopularityLev;
            PopularityLevel cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetPopularityLevel(nIndex);
            if (cfg != null
                && ControlPlayer.UserInfo != null)
            {
                m_PopTitleLabel.text = ControlPlayer.UserInfo.Sex == 0 ? cfg.TitleMale : cfg.TitleFemale;
            }

        }

        if (null != m_PopValueLabel)
        {
            m_PopValueLabel.text = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Popularity.ToString();
        }

        List<PopularityLevel> lst = GlobalScriptInstanceMgr.Instance._DataLoader.GetPopularityLevel();
        if (lst == null)
        {
            return;
        }
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i] == null)
            {
                continue;
            }
            if (lst[i].NLevel > m_OpenLimit)
            {
                continue;
            }
            GameObject obj = GameObject.Instantiate(m_objCopy) as GameObject;
            if (null == obj)
            {
                continue;
            }
            // Activated before Init so GameObject.Find can reach the clone's children.
            obj.SetActive(true);
            obj.transform.parent = m_objParent.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            // Zero-padded index into the config list, e.g. 7 becomes item007, so names sort in
            // list order; skipped entries leave gaps in the numbering. The name also forms the
            // path passed to Init.
            obj.name = "item" + i.ToString("D3");

            PopularItem item = new PopularItem();
            item.Init(obj, m_strUIRoot + "/Main/List/LstPanel/Grid/" + obj.name, lst[i]);
            m_lstItems.Add(item);
        }

        if (null != m_Grid)
        {
            // Asks the grid to lay out the new rows.
            m_Grid.repositionNow = true;
        }
    }


    /// <summary>
    /// Re-runs only the award check on each row; titles, values and highlights keep the values set
    /// when the row was created.
    /// </summary>
    void UpdateChatProperty(object obj)
    {
        foreach (PopularItem item in m_lstItems)
        {
            if(item == null)
            {
                continue ;
            }
            item.UpdateAward();
        }
    }

}
