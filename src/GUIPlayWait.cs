/*
 * Wait panel for quick matching. OnInitMainUI, which needs the base class's m_UIObject, finds the
 * Info label under the panel's hierarchy path and logs that the panel was created. MatchPlayerInfo
 * binds one matched player's head icon, name and sex widgets, all found by path; call Init before
 * SetData, then Destory to release the icon widget.
 */
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using GUIDefines;
using ZenmeTec;

// QuickMatchPanel 快速匹配玩家组队界面
public class GUIPlayWait : GUIBase
{
    private const int MAX_RAND_COUNT = 3;
    private UILabel m_TipSprite;
    /// <summary>
    /// Parallel arrays of four slots each, holding match-player widgets, positions, start flags,
    /// current dancers and roll objects.
    /// </summary>
    private List<MatchPlayerInfo>[] m_lstMatchPlayerInfo = new List<MatchPlayerInfo>[4];
    private List<Vector3>[] m_lstPos = new List<Vector3>[4];
    private bool[] m_bStart = new bool[4];
    private QuickMatchDancer[] m_CurrMatchPlayer = new QuickMatchDancer[4];
    private GameObject[] m_objRoll = new GameObject[4];
    public GUIPlayWait()
    {
      
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }

        // Absolute path: the UI hierarchy root, then this instance's object name, then
        // PlayWaitUI/Info; if nothing is found the label stays null.
        GameObject obj = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/PlayWaitUI/Info");
        if (obj != null)
        {
            m_TipSprite = obj.GetComponent<UILabel>();
        }

        ClientLog.Instance.LogErrorEx("GUIPlayWait Create Scuess");
    }
    public override void OnDestroyUI()
    {
       
    }

    public override void OnFocus(object obj)
    {
    }

    // 匹配玩家动画
    public class MatchPlayerInfo
    {
        private GameObject m_Object;
        private UITexture m_HeadTex;
        private UserHeadIconWidget m_HeadWidget;
        private UILabel m_NameLabel;
        private UISprite m_SexSprite;

        public GameObject Obj
        {
            get
            {
                return m_Object;
            }
        }

        /// <summary>
        /// Null data leaves the widgets unchanged; Sex 1 selects the female icon and any other
        /// value the male icon. The widget returned by ChangeUserHeadIconWidget replaces the stored
        /// one, so Destory releases the one currently shown.
        /// </summary>
        public void SetData(QuickMatchDancer data)
        {
            if (data == null)
            {
                return;
            }
            if (null != m_SexSprite)
            {
                m_SexSprite.spriteName = (data.Sex == 1) ? "FemaleIcon" : "MaleIcon";
            }

            if (null != m_NameLabel)
            {
                m_NameLabel.text = data.Name;
            }

            m_HeadWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_HeadWidget, data.HeadIconId, m_HeadTex);


        }

        /// <summary>
        /// Each child lookup is optional; a missing Icon, Name or Sex node leaves its field null,
        /// and SetData then skips the name and sex widgets and passes a null texture to the head
        /// icon call.
        /// </summary>
        public void Init(string strRoot)
        {
            m_Object = GameObject.Find(strRoot);
            GameObject obj = null;
            obj = GameObject.Find(strRoot + "/Icon");
            if (null != obj)
            {
                m_HeadTex = obj.GetComponent<UITexture>();
            }

            obj = GameObject.Find(strRoot + "/Name");
            if (null != obj)
            {
                m_NameLabel = obj.GetComponent<UILabel>();
            }

            obj = GameObject.Find(strRoot + "/Sex");
            if (null != obj)
            {
                m_SexSprite = obj.GetComponent<UISprite>();
            }
        }

        public void Destory()
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_HeadWidget);
        }

    }
}
