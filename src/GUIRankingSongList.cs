/*
 * Drives an NGUI ranking song-selection screen. OnInitMainUI finds its widgets by path, registers
 * handlers with EventMgr, clones one list item per song from the data loader into m_dicItem, and
 * then sets the difficulty and dance mode. Events then fill m_lstItem with the items for a filter,
 * scroll to and highlight the selected song, load its cover, and update the filter buttons,
 * difficulty sprite, start button and download progress. Update calls Check every frame to show
 * only the items near the clip area. OnShowMusicActivity lays out the activity songs and prize
 * text, and OnDestroyUI removes every handler that OnInitMainUI registered.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIRankingSongList : GUIBase {
    #region UI Const
    /// <summary>
    /// Sprite names swapped onto the filter button backgrounds by UpdateFilter: the chosen button
    /// gets the select name and all others get the normal name.
    /// </summary>
    public const string FILTER_SELECT_SPRITE_NAME = "YellowBack";
    public const string FILTER_NORMAL_SPRITE_NAME = "RedBack";
    /// <summary>
    /// Upper bound for filter indices in UpdateFilter. It must match the length of m_objFilter and
    /// m_FilterSprite, which are both created with 6 slots.
    /// </summary>
    public const int MAX_UI_FILTER_BTN_COUNT = 6;
    #endregion

    #region UI Object

    /// <summary>
    /// Carousel of difficulty entries. Its settle callback, OnModeSelectDragFinished, reads the
    /// centred item's level, and OnChangeMusicLevel steps it by a relative amount.
    /// </summary>
    private DraggableLoopPanel difficultySelectPanel;
    /// <summary>
    /// 音乐列表对象拷贝
    /// </summary>
    GameObject m_objMusicItemCopy = null;

    /// <summary>
    /// 音乐列表对象的父类
    /// </summary>
    GameObject m_objMusicParent = null;

    /// <summary>
    /// 星星对象的拷贝
    /// </summary>
    GameObject m_objStar = null;

    /// <summary>
    /// 音乐列表(移动装载对象)
    /// </summary>
    GameObject m_objMusicPanel = null;

    /// <summary>
    /// 最远Collider检测对象
    /// </summary>
    GameObject m_objFar = null;

    /// <summary>
    /// 音乐列表的原始Y值
    /// </summary>
    float m_MusicPanelOldPosY;

    /// <summary>
    /// 音乐列表的Grid
    /// </summary>
    UIGrid m_MusicGrid;

    /// <summary>
    /// 上次触发的UIRankingMusicItem
    /// </summary>
    UIRankingMusicItem m_LastSelect;

    /// <summary>
    /// 装载对象的Panel
    /// </summary>
    UIPanel m_MusicListPanel;

    /// <summary>
    /// 难度图片
    /// </summary>
    UISprite m_DifficultySprite;

    /// <summary>
    /// Sprite found under the cover area at init; it is not changed anywhere else in this class.
    /// </summary>
    UISprite m_FavoriteSprite;

    /// <summary>
    /// 封面地址
    /// </summary>
    UITexture m_CoverTex = null;

    /// <summary>
    /// 如果为TRUE开启旋转
    /// </summary>
    bool m_bRotaCover = false;

    /// <summary>
    /// 初始化Rota
    /// </summary>
    Quaternion m_OldRota;

    /// <summary>
    /// 飞行的times拷贝对象
    /// </summary>
    GameObject m_objFavoritePos;

    /// <summary>
    /// Start button label sprite; SetStartStyle changes its spriteName to match the current start
    /// style.
    /// </summary>
    UISlicedSprite m_StartSprite;

    /// <summary>
    /// 更新显示的百分比
    /// </summary>
    UILabel m_DownLoadPerLabel;

    /// <summary>
    /// 更新显示的进度条
    /// </summary>
    UISlider m_DownLoadProgressbarSlider;

    /// <summary>
    /// 列表底移动DraggablePanel
    /// </summary>
    UIDraggablePanel m_DraggablePanel;

    /// <summary>
    /// Shows the current dance mode; OnInitMainUI sets it to one of three sprite names, or leaves
    /// it unchanged for other modes.
    /// </summary>
    UISprite m_ModeSprite;

    /// <summary>
    /// Filter button backgrounds indexed by filter value, not by button name. OnInitMainUI maps
    /// each button to its slot, so Button0 sits at index 4 and Button3 at index 0.
    /// </summary>
    GameObject[] m_objFilter = new GameObject[6];

    /// <summary>
    /// Sliced sprites of the same backgrounds, using the same indices as m_objFilter. A slot stays
    /// null if its object is missing, and UpdateFilter skips it when resetting.
    /// </summary>
    UISlicedSprite[] m_FilterSprite = new UISlicedSprite[6];

    /// <summary>
    /// 显示的Item对象列表
    /// </summary>
    List<UIRankingMusicItem> m_lstItem = new List<UIRankingMusicItem>();

    /// <summary>
    /// One item per song, keyed by song id cast to ushort, built once by InitMusicMaxListItem.
    /// UpdateMusicList copies entries from here into m_lstItem for each filter, so items are reused
    /// rather than recreated.
    /// </summary>
    Dictionary<ushort, UIRankingMusicItem> m_dicItem = new Dictionary<ushort, UIRankingMusicItem>();

    /// <summary>
    /// 列表初始化的Y坐标
    /// </summary>
    float m_fPanelY;

    /// <summary>
    /// Visible area with extra height, rebuilt on every Check call, in the same panel-local space
    /// as clipRange.
    /// </summary>
    Rect m_ClipRect;
    /// <summary>
    /// Local position of the grid inside the scrolling panel. Check adds it to each item's position
    /// so the point is in the panel's space before the rectangle test.
    /// </summary>
    Vector3 m_GirdOffset;
    #endregion

    #region 开放活动

    /// <summary>
    /// Widgets for the activity block. OnShowMusicActivity fills them and stacks the instruction,
    /// song list and reward vertically.
    /// </summary>
    private GameObject m_ActivityObj;
    private UIPanel m_ActivityPanel;
    private UILabel m_ActivityInstruction;
    private GameObject m_ActivityInstructionObj;
    private UILabel m_ActivityReward;
    private GameObject m_ActivityRewardObj;
    private GameObject m_ActivityMusicObj;
    private UIGrid m_ActivityMusicGrid;
    private UILabel m_ActivityMusicTemplate;

    #endregion 开放活动

    #region private
    /// <summary>
    /// Default clip range. It is replaced by the panel's real clipRange at init, and InitListPos
    /// uses it as the unscrolled base when it shifts the clip window.
    /// </summary>
    Vector4 m_oldClipRect = new Vector4(150, -50, 500, 610);
    /// <summary>
    /// Scroll distance not yet turned into whole rows. PanelMove adds to it, and MoveReset keeps
    /// only the remainder below one cell height.
    /// </summary>
    private float m_fTotalOffset = 0;
    /// <summary>
    /// Index of the first row after scrolling, kept between 0 and ShowMusicDataList.Count - 1 by
    /// InitMove and MoveData.
    /// </summary>
    private int m_nFirst = 0;
    /// <summary>
    /// Index of the first item that Check found inside the clip rectangle on its last pass.
    /// </summary>
    private int m_nNewFirst = 0;
    private int m_nFirstOffset = 0;

    /// <summary>
    /// Difficulty sprite names. UpdateDifficulty indexes this array with (int)MusicDifficulty, so
    /// only values 0 to 3 have an entry.
    /// </summary>
    string[] m_strDifficulty = null;
    #endregion

    #region 构造析构
    public GUIRankingSongList()
    {
        m_strDifficulty = new string[] {"Easy", "Ordinary", "Difficult", "Crazy"};
    }
    /// <summary>
    /// UI加载完成调用的
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Reused for each widget lookup below. After the Button5 lookup it also serves as the
        // position source for the favourite target.
        GameObject obj = null;
        difficultySelectPanel = NGUITools.FindChildComponent<DraggableLoopPanel>(m_UIObject, "Main/DifficultySelect");
        // The settle callback handles both drags and the relative moves from OnChangeMusicLevel.
        difficultySelectPanel.onSpringFinished = OnModeSelectDragFinished;
        // Starts the carousel on the difficulty last chosen in RankingsLogic, so reopening the
        // page keeps that level.
        int index = (int)RankingsLogic.Instance.CurrentSelMusicLevel;
        difficultySelectPanel.MoveIndexMulti(index, true);

        // 开放活动
        m_ActivityObj = NGUITools.FindChild(m_UIObject, "Main/RankingInfo");
        m_ActivityPanel = NGUITools.FindChildComponent<UIPanel>(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel");
        m_ActivityInstructionObj = NGUITools.FindChild(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel/Instruction");
        m_ActivityInstruction = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel/Instruction/Instruction");
        m_ActivityRewardObj = NGUITools.FindChild(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel/Reward");
        m_ActivityReward = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel/Reward/Reward0");
        m_ActivityMusicObj = NGUITools.FindChild(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel/Song");
        m_ActivityMusicGrid = NGUITools.FindChildComponent<UIGrid>(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel/Song/Grid");
        m_ActivityMusicTemplate = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/RankingInfo/ActivityInfo/ActivityInfoPanel/Song/Grid/Song0");
        // The song label template is hidden. OnShowMusicActivity clones it and later deletes only
        // active children, which is how the template survives each clear.
        if (null != m_ActivityMusicTemplate)
        {
            m_ActivityMusicTemplate.gameObject.SetActive(false);
        }
        // 开放活动 End

        if (null != m_ActivityObj)
        {
            m_ActivityObj.SetActive(false);
        }

        m_objMusicItemCopy = GameObject.Find(m_strUIRoot + "/Main/MusicPanel/MusciCopy");
        m_objMusicParent = GameObject.Find(m_strUIRoot + "/Main/MusicPanel/MusicList");
        m_objStar = GameObject.Find(m_strUIRoot + "/Main/MusicPanel/LevStar");
        m_objMusicPanel = GameObject.Find(m_strUIRoot + "/Main/MusicPanel");
        m_objFavoritePos = GameObject.Find(m_strUIRoot + "/Main/FilterArea/FavoriteTarget");
        m_objFar = GameObject.Find(m_strUIRoot + "/Main/Far");
        // Button5's world position becomes the favourite target's position. Reparenting it to the
        // UI root first keeps it out of the filter grid's layout.
        obj = GameObject.Find(m_strUIRoot + "/Main/FilterArea/Pannel/Grid/Button5");
        if (null != m_objFavoritePos && null != obj)
        {
            m_objFavoritePos.transform.parent = m_UIObject.transform;
            m_objFavoritePos.transform.localScale = Vector3.one;
            m_objFavoritePos.transform.position = obj.transform.position;
        }

        // Records the panel's base y and real clip range, which InitListPos scrolls from. It also
        // hooks the drag callbacks that drive PanelMove and MoveReset.
        if (null != m_objMusicPanel)
        {
            m_fPanelY = m_objMusicPanel.transform.localPosition.y;
            m_MusicListPanel = m_objMusicPanel.GetComponent<UIPanel>();
            if (null != m_MusicListPanel)
            {
                m_oldClipRect = m_MusicListPanel.clipRange;
            }
            m_DraggablePanel = m_objMusicPanel.GetComponent<UIDraggablePanel>();
            if (null != m_DraggablePanel)
            {
                m_DraggablePanel.onPanelMove = PanelMove;
                m_DraggablePanel.onMoveReset = MoveReset;
            }
        }

        if (null != m_objStar)
        {
            m_objStar.SetActive(false);
        }

        if (null != m_objMusicItemCopy)
        {
            m_objMusicItemCopy.SetActive(false);
        }

        if (null != m_objMusicParent)
        {
            m_MusicGrid = m_objMusicParent.GetComponent<UIGrid>();
            // The grid's offset within the panel, stored for Check's rectangle test.
            m_GirdOffset = m_objMusicParent.transform.localPosition;
        }

        // The order here fixes the filter index of each button: Button3 is index 0, Button1 is 1,
        // Button2 is 2, Button4 is 3, Button0 is 4 and Button5 is 5.
        m_objFilter[4] = obj = GameObject.Find(m_strUIRoot + "/Main/FilterArea/Pannel/Grid/Button0/Background");
        if (null != obj)
        {
            m_FilterSprite[4] = obj.GetComponent<UISlicedSprite>();
        }
        m_objFilter[1] = obj = GameObject.Find(m_strUIRoot + "/Main/FilterArea/Pannel/Grid/Button1/Background");
        if (null != obj)
        {
            m_FilterSprite[1] = obj.GetComponent<UISlicedSprite>();
        }
        m_objFilter[2] = obj = GameObject.Find(m_strUIRoot + "/Main/FilterArea/Pannel/Grid/Button2/Background");
        if (null != obj)
        {
            m_FilterSprite[2] = obj.GetComponent<UISlicedSprite>();
        }
        m_objFilter[0] = obj = GameObject.Find(m_strUIRoot + "/Main/FilterArea/Pannel/Grid/Button3/Background");
        if (null != obj)
        {
            m_FilterSprite[0] = obj.GetComponent<UISlicedSprite>();
        }
        m_objFilter[3] = obj = GameObject.Find(m_strUIRoot + "/Main/FilterArea/Pannel/Grid/Button4/Background");
        if (null != obj)
        {
            m_FilterSprite[3] = obj.GetComponent<UISlicedSprite>();
        }
        m_objFilter[5] = obj = GameObject.Find(m_strUIRoot + "/Main/FilterArea/Pannel/Grid/Button5/Background");
        if (null != obj)
        {
            m_FilterSprite[5] = obj.GetComponent<UISlicedSprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/MusicCD/MusicDifficulty/Difficulty");
        if (null != obj)
        {
            m_DifficultySprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/MusicCD/Collect/Sprite ");
        if (null != obj)
        {
            m_FavoriteSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/MusicCD/CoverPanel/Cover");
        if (null != obj)
        {
            m_CoverTex = obj.GetComponent<UITexture>();
            if (null != m_CoverTex)
            {
                // Starting cover rotation, restored by ResetLastSelect when the selection changes.
                m_OldRota = m_CoverTex.transform.localRotation;
            }
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/MusicCD/StartButton/Start");
        if (null != obj)
        {
            m_StartSprite = obj.GetComponent<UISlicedSprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/MusicCD/StartButton/DownLoaderPer");
        if (null != obj)
        {
            m_DownLoadPerLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/MusicCD/ProgressBar");
        if (null != obj)
        {
            m_DownLoadProgressbarSlider = obj.GetComponent<UISlider>();
        }
        obj = GameObject.Find(m_strUIRoot + "/Main/Record/Mode/Mode");
        if (null != obj)
        {
            m_ModeSprite = obj.GetComponent<UISprite>();
        }
        //音乐相关
        //重新加载
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_InitMusicLst, UpdateMusicList);
        // UpdateFilter is registered for both SelectMusic_UpdateMusicList and
        // SelectMusic_UpdateFilterGroup. Both events must carry a boxed int filter index.
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateMusicList, UpdateFilter);
        //刷新缩略图
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_InitMusicInfo, UpdateSelect);
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateDifficulty, UpdateDifficulty);
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_VisbleDownLoadInfo, VisbleDownLoadInfo);
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateDownLoadProgressValue, UpdateDownLoadProgressValue);
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_InitListPos, InitListPos);
        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_ClearMusicList, ClearMusicList);

        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowMusicActivity, OnShowMusicActivity);
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ChangeMusicLevel, OnChangeMusicLevel);

        EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateFilterGroup, UpdateFilter);

        //保存原始ClipRange
        Vector4 v = m_MusicListPanel.clipRange;
        // Clears the scroll state before any items exist, so the first PanelMove begins at row 0.
        ResetMoveOffset();
        //初始化固定项
        InitMusicMaxListItem();

        // Storing EMusicLevel_Max first means the carousel's first settle sees a change, unless
        // the settled level is Max itself. It then writes the real level and reloads the data.
        SelectMuscMgr.Instance.MusicDifficulty = EMusicLevel.EMusicLevel_Max;

        //设置难度
        SelectMuscMgr.Instance.MusicMode = RankingsLogic.Instance.CurrentSelMusicMode;
        // Mode must be set before InitData; the sprite switch below reads the same MusicMode.
        SelectMuscMgr.Instance.InitData();

        if (null != m_ModeSprite)
        {
            string spriteName = string.Empty;
            switch (SelectMuscMgr.Instance.MusicMode)
            {
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                    spriteName = "Mode_1";
                    break;
                case EDanceMode.DANCE_MODE_DYNAMIC:
                    spriteName = "Mode_2";
                    break;
                case EDanceMode.DANCE_MODE_BATTLE:
                    spriteName = "Mode_3";
                    break;
                default:
                    break;

            }
            // An unrecognised mode leaves spriteName empty, so the prefab's sprite stays as it is.
            if (!string.IsNullOrEmpty(spriteName))
            {
                m_ModeSprite.spriteName = spriteName;
            }
        }

        // 显示礼包
        OnShowMusicActivity(RankingsLogic.Instance.MusicActivityMsg);
    }

    /// <summary>
    /// 注销UI释放资源
    /// </summary>
    public override void OnDestroyUI()
    {
        // Destroys the listed items and drops the selection before the manager's data goes. Each
        // EventMgr call below removes the same handler that OnInitMainUI added.
        ClearMusicList(null);
        m_LastSelect = null;
        SelectMuscMgr.Instance.DestoryData();
        //反注册音乐列表和缩略图事件
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_InitMusicLst, UpdateMusicList);
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateMusicList, UpdateFilter);
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_InitMusicInfo, UpdateSelect);
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateDifficulty, UpdateDifficulty);
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_VisbleDownLoadInfo, VisbleDownLoadInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateDownLoadProgressValue, UpdateDownLoadProgressValue);
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_InitListPos, InitListPos);
        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_ClearMusicList, ClearMusicList);

        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowMusicActivity, OnShowMusicActivity);
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ChangeMusicLevel, OnChangeMusicLevel);

        EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateFilterGroup, UpdateFilter);

        // Frees the cover atlases loaded for this page.
        MusicCoverAltasLoader.Instance.DeleteAll();
    }

    #endregion

    /// <summary>
    /// Jumps the scroll state to a row. A negative index clamps to 0 and an index past the end
    /// clamps to the last row; for example, -1 becomes 0 and 25 with 10 songs becomes 9. Any
    /// pending offset is then dropped and visibility refreshed.
    /// </summary>
    private void InitMove(int nIndex)
    {
        m_nFirst = nIndex;
        if (m_nFirst < 0)
        {
            m_nFirst = 0;
        }
        if (m_nFirst > SelectMuscMgr.Instance.ShowMusicDataList.Count - 1)
        {
            m_nFirst = SelectMuscMgr.Instance.ShowMusicDataList.Count - 1;
        }
        m_fTotalOffset = 0;

        Check();
    }

    /// <summary>
    /// Keeps only the part of the offset below one row. C# % keeps the sign, so with cellHeight 100
    /// a total of 250 leaves 50 and -250 leaves -50.
    /// </summary>
    private void MoveReset()
    {
        m_fTotalOffset = m_fTotalOffset % m_MusicGrid.cellHeight;
    }

    private void ResetMoveOffset()
    {
        m_fTotalOffset = 0;
        m_nFirst = 0;
    }

    /// <summary>
    /// Adds the drag's y delta and turns whole cell heights into a row change. With cellHeight 100
    /// and a total of 250, (int)(250 / 100) = 2 rows; the remainder 50 carries over. Movement under
    /// one cell returns early and only accumulates.
    /// </summary>
    private void PanelMove(ref Vector3 offset, int nflag)
    {
        bool bUp = false;
        if (offset.y > 0)
        {
            bUp = true;
        }

        m_fTotalOffset += offset.y;
        float offsetHeight = m_MusicGrid.cellHeight;
        int nCount = (int)(m_fTotalOffset / offsetHeight);
        if (nCount == 0)
        {
            return;
        }
        MoveData(nCount, bUp);
        MoveReset();
    }

    /// <summary>
    /// Shifts m_nFirst by nCount and clamps it. With an empty list the lower clamp gives 0 and the
    /// upper clamp then gives -1.
    /// </summary>
    private void MoveData(int nCount, bool bUp)
    {
        m_nFirst = m_nFirst + nCount;
        if (m_nFirst < 0)
        {
            m_nFirst = 0;
        }
        if (m_nFirst > SelectMuscMgr.Instance.ShowMusicDataList.Count - 1)
        {
            m_nFirst = SelectMuscMgr.Instance.ShowMusicDataList.Count - 1;
        }
    }

    public void MoveData(int nCount)
    {
    }

    /// <summary>
    /// 用来检测当前可见项和之前的可见项是否一样,不一样则调用装载数据
    /// </summary>
    public void Check()
    {
        // Scans every listed item each call. The first item inside the rectangle updates
        // m_nNewFirst, and each item is told whether to show.
        bool bFirst = true;
        Vector4 rectv = m_DraggablePanel.panel.clipRange;
        // Adds 400 to the clip height so rows just above and below the window are already shown
        // while scrolling.
        rectv.w += 400;
        // clipRange holds centre and size, while Rect wants a corner. For (150, -50, 500, 610) the
        // height becomes 1010, giving Rect(-100, -555, 500, 1010).
        m_ClipRect = new Rect(rectv.x - rectv.z * 0.5f, rectv.y - rectv.w * 0.5f, rectv.z, rectv.w);

        int nCount = m_lstItem.Count;
        for (int i = 0; i < nCount; i++)
        {
            Vector3 v = m_lstItem[i].objItem.transform.localPosition + m_GirdOffset;
            if (m_ClipRect.Contains(v))
            {
                if (bFirst)
                {
                    bFirst = false;
                    MoveData(i - m_nNewFirst);
                    m_nNewFirst = i;
                }
                m_lstItem[i].CheckShow(true);
            }
            else
            {
                m_lstItem[i].CheckShow(false);
            }
        }
    }

    /// <summary>
    /// Called through SelectMusic_UpdateDifficulty; it ignores its argument and reads the level
    /// from SelectMuscMgr.
    /// </summary>
    private void UpdateDifficulty(object obj)
    {
        if (null == m_DifficultySprite || null == m_strDifficulty)
        {
            return;
        }
        m_DifficultySprite.spriteName = m_strDifficulty[(int)SelectMuscMgr.Instance.MusicDifficulty];
    }

    /// <summary>
    /// 重置上次选择
    /// </summary>
    private void ResetLastSelect()
    {
        // Fades the cover to 10% alpha and hides it, clears loaded covers, and restores the
        // starting rotation. LoadCoverDone later tweens the cover from this tint back to white.
        if (null != m_CoverTex)
        {
            m_CoverTex.color = new Color(1, 1, 1, 0.1f);
            m_CoverTex.gameObject.SetActive(false);
            MusicCoverLoader.Instance.DelettAll();
            m_CoverTex.transform.localRotation = m_OldRota;
        }
        // Unhighlights the previous item, so at most one item stays highlighted after a selection
        // change.
        if (m_LastSelect != null)
        {
            m_LastSelect.SetSelectRanking(false);
            m_LastSelect = null;
        }
        m_bRotaCover = false;

        // Selecting another song, or nothing, always stops the current music.
        SoundTools.StopMusic();
    }

    /// <summary>
    /// Callback for MusicCoverLoader. It fades the cover to opaque white over one second.
    /// </summary>
    private void LoadCoverDone()
    {
        if (null == m_CoverTex)
        {
            return;
        }
        TweenColor.Begin(m_CoverTex.gameObject, 1, Color.white);
    }

    /// <summary>
    /// 计算Item在List中是第几个
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    private int GetMusicItemIndex(UIRankingMusicItem item)
    {
        // The position comes from the grid's transform list, not from m_lstItem. If that list is
        // empty, the grid is sent "Start" first, and the receiver is optional. The result is -1 if
        // the item's transform is not in the list.
        List<Transform> translst = m_MusicGrid.TransList;
        if (translst.Count == 0)
        {
            m_MusicGrid.SendMessage("Start", SendMessageOptions.DontRequireReceiver);
        }
        int nIndex = translst.IndexOf(item.objItem.transform);
        return nIndex;
    }

    /// <summary>
    /// 选中一首歌,根据歌曲ID选中,是重新选中.
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateSelect(object obj)
    {
        // The reset runs before the null check, so a null argument clears the selection, hides the
        // cover and stops the music.
        ResetLastSelect();

        if (null == obj)
        {
            return;
        }

        MusicListTabLine data = (MusicListTabLine)obj;

        // Only items in the current filtered list can be found. For a song outside the filter,
        // Item is null, but the cover still loads and m_LastSelect becomes null.
        UIRankingMusicItem Item = GetUIRankingMusicItem(data);

        if (null != Item)
        {
            Item.SetSelectRanking(true);
        }
        if (null != m_CoverTex)
        {
            MusicCoverLoader.Instance.LoadCover(data.M_szCover, m_CoverTex, LoadCoverDone, null);
        }
        m_LastSelect = Item;

        SetStartStyle(SelectMuscMgr.Instance.CurSelectMusicStartStyle);
    }

    /// <summary>
    /// 根据音乐数据返回对应Item
    /// </summary>
    /// <param name="Data"></param>
    /// <returns></returns>
    private UIRankingMusicItem GetUIRankingMusicItem(MusicListTabLine Data)
    {
        // A linear search over m_lstItem, matching M_wId to MusicID. It returns the first match,
        // or null.
        if (null == Data || null == m_lstItem)
        {
            return null;
        }
        foreach (UIRankingMusicItem item in m_lstItem)
        {
            if (null == item)
            {
                continue;
            }
            if (Data.M_wId == item.MusicID)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 筛选按钮
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateFilter(object obj)
    {
        // obj must be a boxed int; values outside 0 to 5 are ignored. Each background's scale is
        // reset to its sprite's inner size after the name swap, because the sliced sprites are
        // sized through localScale.
        if (null == m_FilterSprite || null == obj)
        {
            return;
        }
        int nIndex = (int)obj;
        if (nIndex < 0 || nIndex >= MAX_UI_FILTER_BTN_COUNT)
        {
            return;
        }

        for (int index = 0; index < MAX_UI_FILTER_BTN_COUNT; index++)
        {
            if (null == m_FilterSprite[index])
            {
                continue;
            }
            m_FilterSprite[index].spriteName = FILTER_NORMAL_SPRITE_NAME;
            m_FilterSprite[index].gameObject.transform.localScale = new Vector3(m_FilterSprite[index].sprite.inner.width, m_FilterSprite[index].sprite.inner.height, m_FilterSprite[index].gameObject.transform.localScale.z);
        }

        m_FilterSprite[nIndex].spriteName = FILTER_SELECT_SPRITE_NAME;
        m_FilterSprite[nIndex].gameObject.transform.localScale = new Vector3(m_FilterSprite[nIndex].sprite.inner.width, m_FilterSprite[nIndex].sprite.inner.height, m_FilterSprite[nIndex].gameObject.transform.localScale.z);

    }
    /// <summary>
    /// 清空显示的Item列表
    /// </summary>
    /// <param name="obj"></param>
    private void ClearMusicList(object obj)
    {
        // Calls Destory on each listed item with a live objItem and empties m_lstItem. The entries
        // in m_dicItem are kept, and UpdateMusicList takes items from it again.
        if (null == m_dicItem)
        {
            return;
        }
        foreach (UIRankingMusicItem item in m_lstItem)
        {
            if (null == item || null == item.objItem)
            {
                continue;
            }
            item.Destory();
        }
        m_lstItem.Clear();
    }

    /// <summary>
    /// Removes the first listed item whose MusicID matches, drops the selection and flags the grid
    /// to lay itself out again. An id that is not found only triggers the relayout.
    /// </summary>
    private void DeleteGridItem(object obj)
    {
        if (null == obj)
        {
            return;
        }
        MusicListTabLine data = (MusicListTabLine)obj;
        if (null == data || null == m_lstItem)
        {
            return;
        }
        for (int i = 0; i < m_lstItem.Count; i++)
        {
            if (null == m_lstItem[i])
            {
                continue;
            }
            if (data.M_wId == m_lstItem[i].MusicID)
            {
                m_lstItem[i].Destory();
                m_lstItem.RemoveAt(i);

                ResetLastSelect();
                break;
            }
        }
        if (null != m_MusicGrid)
        {
            m_MusicGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// 初始化最大的ListItem
    /// </summary>
    private void InitMusicMaxListItem()
    {
        // Builds one clone of the hidden template per song in the loader and parents it under the
        // list. Each is named "MusicItem" + id so the path passed to UIRankingMusicItem points at
        // it. Dictionary.Add throws if two songs share an id after the ushort cast.
        if (null == m_dicItem || null == m_objMusicItemCopy)
        {
            return;
        }
        m_dicItem.Clear();
        int nCount = loader.GetMusicListCount();
        for (int i = 0; i < nCount; i++)
        {
            MusicListTabLine data = loader.GetMusicDataByIndex(i);
            if (null == data)
            {
                continue;
            }
            GameObject obj = Object.Instantiate(m_objMusicItemCopy) as GameObject;
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            obj.transform.parent = m_objMusicParent.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            obj.name = "MusicItem" + data.M_wId;

            m_dicItem.Add((ushort)data.M_wId, new UIRankingMusicItem(obj, m_strUIRoot + "/Main/MusicPanel/MusicList/" + obj.name, m_objStar, m_objFar, m_objMusicParent));
        }
    }
    /// <summary>
    /// 更新MusicList列表,将所筛选对应的Item重新排序.
    /// </summary>
    /// <param name="obj">obj是MusicFilter</param>
    private void UpdateMusicList(object obj)
    {
        // Clears first, so the early return below leaves an empty list rather than a stale one.
        ClearMusicList(null);

        if (null == m_lstItem || null == m_objMusicItemCopy || null == m_MusicGrid || null == m_objMusicParent || null == m_objMusicPanel || null == m_MusicListPanel || null == obj)
        {
            return;
        }
        // obj is a boxed int that is cast to the filter enum. The manager returns the songs for
        // that filter in display order.
        EMusicType Filter = (EMusicType)(int)obj;

        List<MusicListTabLine> FilterList = SelectMuscMgr.Instance.GetMusicDataLst(Filter);
        MusicExtraData extraData = null;
        if (null != m_objFar && m_objFar.transform.GetChildCount() > 0)
        {
            // Logs how many children the far object still holds before the list is rebuilt.
            ClientLog.Instance.LogErrorEx("Child Count : " + m_objFar.transform.GetChildCount());
        }
        for (int i = 0; i < FilterList.Count; i++)
        {
            MusicListTabLine data = FilterList[i];
            if (null == data)
            {
                continue;
            }
            UIRankingMusicItem item = null;

            m_dicItem.TryGetValue((ushort)data.M_wId, out item);
            if (null == item || null == item.objItem)
            {
                continue;
            }
            // Renamed to its position in the filtered list, so the grid's children follow the
            // filter order.
            item.objItem.name = "Item" + i.ToString();
            item.ShowObj(true, true);

            extraData = SelectMuscMgr.Instance.GetMusicExtraData(data.M_wId);

            //目前只显示简单难度音乐的锁
            bool bLock = SelectMuscMgr.Instance.IsMusicLock(data.M_wId, EMusicLevel.EMusicLevel_Easy);
            item.SetInfoRanking(data, bLock);

            // Only items found in m_dicItem with a live objItem are added. Songs without one are
            // silently missing from the list.
            m_lstItem.Add(item);
        }

        //Item的位置,进入设置c#逻辑列表
        InitListPos(SelectMuscMgr.Instance.SelectMusicData);
    }

    /// <summary>
    /// Comparison for sorting items: null items sort before non-null ones, and the rest sort by
    /// ascending MusicID.
    /// </summary>
    private static int SortMusicListByID(UIRankingMusicItem item1, UIRankingMusicItem item2)
    {
        if (null == item1 && null == item2)
        {
            return 0;
        }
        else if (null != item1 && null == item2)
        {
            return 1;
        }
        else if (null == item1 && null != item2)
        {
            return -1;
        }

        if (item1.MusicID > item2.MusicID)
        {
            return 1;
        }
        else if (item1.MusicID < item2.MusicID)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 设置startbtn样式
    /// </summary>
    /// <param name="style"></param>
    public void SetStartStyle(ESelectMusic_StartStyle eStyle)
    {
        string strSpriteName = string.Empty;
        switch (eStyle)
        {
            // In an invite room the start style shows the select label instead of the start label.
            case ESelectMusic_StartStyle.START:
                if (MatchRoom.Instance.InInviteRoom)
                {
                    strSpriteName = "Select";
                }
                else
                {
                    strSpriteName = "StartFont";
                }
                break;
            case ESelectMusic_StartStyle.DOWNLOAD:
                strSpriteName = "DownLoadFont";
                break;

            case ESelectMusic_StartStyle.LOCKED:
                strSpriteName = "Lock";
                break;

            // Unknown styles return early and leave the button sprite unchanged.
            default:
                return;
        }
        if (null != m_StartSprite)
        {
            m_StartSprite.spriteName = strSpriteName;
        }
    }

    /// <summary>
    /// 是否显示下载进度条信息
    /// </summary>
    /// <param name="obj"></param>
    public void VisbleDownLoadInfo(object obj)
    {
        if (null == m_DownLoadPerLabel)
        {
            return;
        }
        // obj must be a boxed bool. Only the percent label is toggled; the slider is left as it
        // is.
        m_DownLoadPerLabel.gameObject.SetActive((bool)obj);
    }

    /// <summary>
    /// 更新下载进度条的值,并同步显示
    /// </summary>
    /// <param name="obj"></param>
    public void UpdateDownLoadProgressValue(object obj)
    {
        // obj must be a boxed float from 0 to 1. The percent is truncated, so 0.456 shows "45%"
        // and sets the slider to 0.456.
        float per = (float)obj;
        if (null != m_DownLoadPerLabel)
        {
            m_DownLoadPerLabel.text = (int)(per * 100) + "%";
        }
        if (null != m_DownLoadProgressbarSlider)
        {
            m_DownLoadProgressbarSlider.sliderValue = per;
        }
    }

    public void InitListPos(object obj)
    {
        if (null == m_MusicGrid || null == m_MusicListPanel)
        {
            return;
        }

        // Need to reposition the music list after opening the ranking page
        // since m_firstMusic and m_lastMusic might be inaccurate
        m_MusicGrid.Reposition();

        // A null argument, or a song outside the filtered list, leaves the scroll position
        // unchanged.
        MusicListTabLine data = (MusicListTabLine)obj;
        UIRankingMusicItem item = null;
        if (null != data)
        {
            item = GetUIRankingMusicItem(data);
        }

        if (null != item)
        {
            //计算Item的索引index
            int index = GetMusicItemIndex(item);
            float allheight = m_lstItem.Count * m_MusicGrid.cellHeight;
            // If all rows fit inside the clip height, the list does not scroll and row 0 is used.
            if (allheight <= m_MusicListPanel.clipRange.w)
            {
                index = 0;
            }
            InitMove(index);
            item.SetSelectRanking(true);

            if (null != m_objMusicPanel)
            {
                // The scroll distance is index rows. With more than 7 rows it is reduced so the
                // last rows fill the window: for 10 items at index 6, nLeft = 6 + 7 - 10 = 3,
                // giving 3 rows of offset. With 7 or fewer rows it is 0.
                float offheight = index * m_MusicGrid.cellHeight;

                if (null != m_MusicGrid.TransList)
                {
                    if (m_MusicGrid.TransList.Count > 7)
                    {
                        int nLeft = (index + 7) - m_MusicGrid.TransList.Count;
                        if (nLeft > 0)
                        {
                            offheight -= nLeft * m_MusicGrid.cellHeight;
                        }
                    }
                    else
                    {
                        offheight = 0;
                    }
                }

                // Moves the panel up by the offset and moves the clip centre down by the same
                // amount from the saved base. The content scrolls while the visible window stays
                // in place on screen.
                m_objMusicPanel.transform.localPosition = new Vector3(m_objMusicPanel.transform.localPosition.x, m_fPanelY + offheight, m_objMusicPanel.transform.localPosition.z);

                m_MusicListPanel.clipRange = new Vector4(m_oldClipRect.x, m_oldClipRect.y - offheight, m_oldClipRect.z, m_oldClipRect.w);
            }
        }
    }

    public override void Update()
    {
        // Runs the visibility pass every frame, so scrolling always shows the right rows.
        Check();
    }

    /// <summary>
    /// 跨天、Scene加载时更新活动显示
    /// </summary>
    private void OnShowMusicActivity(object param)
    {
        // The block is shown only when the message has at least one song id and exactly three
        // prize lists. Otherwise the whole activity object is hidden.
        ZenmeTec.SCQueryMusicActivityMsg activityMsg = (ZenmeTec.SCQueryMusicActivityMsg)param;
        if (null == activityMsg || null == activityMsg.MusicIdList || 0 == activityMsg.MusicIdList.Count || null == activityMsg.Prizes || 3 != activityMsg.Prizes.Count)
        {
            m_ActivityObj.SetActive(false);
            return;
        }

        m_ActivityObj.SetActive(true);

        m_ActivityInstruction.text = activityMsg.Title;

        Vector3 offset = m_ActivityInstructionObj.transform.localPosition;
        float initY = offset.y;
        Vector2 insSize = m_ActivityInstruction.textRelativeSize;
        float textH = insSize.y;
        insSize.y = textH * m_ActivityInstruction.cachedTransform.localScale.y;
        // Places the song block below the instruction text, using its real height and a 20-unit
        // gap. For example, with the object at y 0, the label at -10 and a text height of 60,
        // initY = 0 + (-10 - 60) - 20 = -90.
        initY = initY + (m_ActivityInstruction.gameObject.transform.localPosition.y - insSize.y);

        initY += -20.0f;

        offset        = m_ActivityMusicObj.transform.localPosition;
        offset.y      = initY;
        m_ActivityMusicObj.transform.localPosition = offset;

        // 清除Music Template以外的绑定对象
        if (null != m_ActivityMusicGrid)
        {
            Transform grid = m_ActivityMusicGrid.gameObject.transform;
            int childCount = grid.childCount;
            // Walks backwards because detaching a child changes the indices of the ones after it.
            // Inactive children, including the hidden template, are kept.
            for (int i = childCount - 1; i >= 0; i--)
            {
                Transform child = grid.GetChild(i);
                if (null == child || false == child.gameObject.activeSelf)
                {
                    continue;
                }

                child.parent = null;
                GameObject.DestroyImmediate(child.gameObject);
            }
        }

        // 增加活动歌曲
        int numMusic = 0;
        // Adds an active clone of the template per song id that the loader knows. numMusic counts
        // only the clones added, and it sets the block height below.
        if (null != m_ActivityMusicTemplate)
        {
            for (int i = 0; i < activityMsg.MusicIdList.Count; i++)
            {
                short musicID = activityMsg.MusicIdList[i];
                MusicListTabLine data = loader.GetMusicData(musicID); 
                if (null == data)
                {
                    continue;
                }

                GameObject musicLabel = NGUITools.AddCloneChild(m_ActivityMusicTemplate.gameObject.transform.parent.gameObject, m_ActivityMusicTemplate.gameObject);
                if (null == musicLabel)
                {
                    continue;
                }

                musicLabel.SetActive(true);

                UILabel labelMusicName = musicLabel.GetComponent<UILabel>();
                if (null != labelMusicName)
                {
                    labelMusicName.text = data.M_szName;
                }

                ++numMusic;
            }
        }

        if (null != m_ActivityMusicGrid)
        {
            m_ActivityMusicGrid.Reposition();
        }

        initY += ((m_ActivityMusicGrid.gameObject.transform.localPosition.y) + (m_ActivityMusicGrid.cellHeight * (-numMusic)) - 20);

        offset = m_ActivityRewardObj.transform.localPosition;
        offset.y = initY;
        m_ActivityRewardObj.transform.localPosition = offset;

        if (null != m_ActivityReward)
        {
            string text = string.Empty;

            // The prize list is picked by the selected difficulty, so the level must be 0, 1 or 2
            // to fall within the three lists checked above.
            int rankPrizeIndex = (int)RankingsLogic.Instance.CurrentSelMusicLevel;
            List<ZenmeTec.MusicRankPrize> prizeList = activityMsg.Prizes[rankPrizeIndex];
            int rank = 0;

            string fmt = loader.GetMessageTxt(MESSAGE_ID.RANK_MUSIC_LEVEL_ACTIVITY_TIP);

            foreach (ZenmeTec.MusicRankPrize prize in prizeList)
            {
                // rank counts every prize, even those skipped for having no items, so no newline
                // follows the last prize in the list.
                ++rank;

                if (null == prize.BuyItemInfos)
                {
                    continue;
                }

                string moneyFmt = string.Empty;
                List<ZenmeTec.MoneyPrize> moneyPrizeList = prize.BuyItemInfos.MoneyPrizeList;
                if (null != moneyPrizeList)
                {
                    string[] moneyTxt = new string[] {
                        loader.GetMessageTxt(MESSAGE_ID.GAME_DIAMOND),
                        loader.GetMessageTxt(MESSAGE_ID.Game_Card),
                        loader.GetMessageTxt(MESSAGE_ID.GAME_FREEDIAMOND),
                        loader.GetMessageTxt(MESSAGE_ID.GAME_POINT),
                    };

                    for (int i = 0; i < moneyPrizeList.Count; ++i)
                    {
                        ZenmeTec.MoneyPrize money = moneyPrizeList[i];
                        // CurrencyType indexes the four currency names above; out-of-range types
                        // are skipped.
                        if (money.CurrencyType < 0 || money.CurrencyType >= moneyTxt.Length)
                        {
                            continue;
                        }

                        moneyFmt += money.Count + moneyTxt[(int)money.CurrencyType] + (i == moneyPrizeList.Count - 1 ? string.Empty : ", ");
                    }
                }

                List<ZenmeTec.BuyItemInfo> itemPrizeList = prize.BuyItemInfos.Items;
                if (null != itemPrizeList)
                {
                    string itemFmt = string.Empty;

                    byte playerSex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;

                    for (int i = 0; i < itemPrizeList.Count; ++i)
                    {
                        int itemID = itemPrizeList[i].ItemId;
                        EBagItemType bagItemType = Item.GetBagType(itemID);
                        itemFmt = null;
                        if (bagItemType == EBagItemType.EBagItemType_BaseItem)
                        {
                            BaseItem baseItem = loader.GetBaseItem(itemID);
                            if (null != baseItem)
                            {
                                itemFmt = baseItem.SzName;
                            }
                        }
                        else if (bagItemType == EBagItemType.EBagItemType_BaseAvatar)
                        {
                            BaseAvatar baseAvatar = loader.GetBaseAvatar(itemID);
                            // Avatar prizes for the other sex are skipped without a log. Items
                            // with no name found are logged and skipped.
                            if (null != baseAvatar && playerSex != baseAvatar.eSex)
                            {
                                continue;
                            }
                            if (null != baseAvatar)
                            {
                                itemFmt = baseAvatar.szName;
                            }
                        }

                        if (string.IsNullOrEmpty(itemFmt))
                        {
                            ClientLog.Instance.LogError("OnShowMusicActivity BaseItem Not Found.");
                            continue;
                        }

                        // Each item name is appended to the money text as ", name" + "x" + count.
                        moneyFmt = moneyFmt + ", " + itemFmt + "x" + itemPrizeList[i].Count;
                    }
                }

                // One line per prize, built from the message template with the rank text and the
                // prize text. An extra newline is added after all prizes.
                text = text + StringFormat.Format(fmt, prize.RankDesc, moneyFmt) + (rank == prizeList.Count ? string.Empty : "\n");
            }

            text += "\n";
            m_ActivityReward.text = text;
        }

        offset = m_ActivityRewardObj.transform.localPosition;
        // Places the reward block below the listed songs. With the song block at -90, the grid at
        // -20, a cell height of 30 and 2 songs, y = -90 - 20 - 60 - 10 = -180.
        offset.y = m_ActivityMusicObj.transform.localPosition.y + m_ActivityMusicGrid.gameObject.transform.localPosition.y - m_ActivityMusicGrid.cellHeight * numMusic - 10;
        m_ActivityRewardObj.transform.localPosition = offset;
    }

    private void OnChangeMusicLevel(object param)
    {
        // param is a boxed int step, such as -1 or 1. The carousel moves relative to its current
        // index.
        int delta = (int)param;
        if (null != difficultySelectPanel)
        {
            difficultySelectPanel.MoveIndex(difficultySelectPanel.CurrIndex + delta);
        }
    }

    private void OnModeSelectDragFinished()
    {
        // When the carousel settles on a level other than the current one, the level is stored in
        // both RankingsLogic and SelectMuscMgr. The data is then reloaded and the filter reset to
        // All.
        GameObject obj = difficultySelectPanel.CurrObject;
        RankingSongModeSelectEvent ms = obj.GetComponent<RankingSongModeSelectEvent>();
        if (null != ms && SelectMuscMgr.Instance.MusicDifficulty != ms.level)
        {
            RankingsLogic.Instance.CurrentSelMusicLevel = ms.level;
            SelectMuscMgr.Instance.MusicDifficulty = ms.level;
            SelectMuscMgr.Instance.InitData();

            SelectMuscMgr.Instance.SetMusicFilter(EMusicType.All);
        }

        // 显示礼包
        OnShowMusicActivity(RankingsLogic.Instance.MusicActivityMsg);
    }

    public override void OnFocus(object obj)
    {
        // The shared chat widget is hidden while the full chat UI is open, and shown otherwise.
        if (GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    //Get data loader
    private ClientDataLoader loader
    {
        // Read on each use through the global instance manager; nothing is cached here.
        get { return GlobalScriptInstanceMgr.Instance._DataLoader; }
    }
}
