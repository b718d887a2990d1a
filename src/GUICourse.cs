/*
 * Runs a course screen built from star-map slots. OnInitMainUI registers two event handlers, binds
 * the widgets under the UI root into four TaskInfo_UI slots, a reward panel and a collapsible
 * giveup list, then hands control to CourseLogic.InitCourseUI. Other code then fills the screen
 * through the public Add, Set, Show and Refresh methods. On a Course_CompleteTween event the stars
 * slide one position left and m_TransStar is rotated to match. On a Course_Complete event
 * m_TaskLst is rotated the same way. Effect ids loaded in OnPreLoadUI are stored in CourseLogic,
 * used by TaskInfo_UI.ChangeItemState and deleted in OnDestroyUI.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUICourse : GUIBase
{
        #region// 内部类和枚举
        /// <summary>
        /// Wraps one course entry, used both for the star slots and for the giveup list rows. The
        /// owner must assign _MainObj before Init, because every widget lookup is relative to it
        /// and is skipped when it is null.
        /// </summary>
        public class TaskInfo_UI
        {
            public GameObject _MainObj = null;
			public UISlicedSprite _TaskBtnSpr = null;
			public UILabel _TaskLab = null;
            /// <summary>
            /// GetTaskUIById matches entries by the CourseId on this component.
            /// </summary>
            public CourseAwardEvent _MainEvent = null;
			public GameObject _GetAwardBtnObj = null;
			public CourseAwardEvent _GetAwardBtnEvent = null;
            /// <summary>
            /// At most one effect per entry. ChangeItemState always destroys the old one through
            /// Clear before it may create a new one.
            /// </summary>
            public GameObject _EffObj = null;
            public UILabel _TimesLab = null;

            public TaskInfo_UI()
            {
            }

            /// <summary>
            /// Finds the child widgets and writes the course id and UI type onto both
            /// CourseAwardEvent components. For a daily course it also fills the times label. It
            /// then sets the title and star sprite, and finally applies the state. Calling Init
            /// again finds the children again and overwrites these fields.
            /// </summary>
            public void Init(int iId,ZenmeTec.ECourseType eType, ZenmeTec.CourseTaskState eState, string szTaskTitle, bool bGiveup, ECourseAwardUIType eUIType)
            {
                if (null != _MainObj)
                {
                    _TaskBtnSpr = NGUITools.FindChildComponent<UISlicedSprite>(_MainObj, "Button/Background");
                    _TaskLab = NGUITools.FindChildComponent<UILabel>(_MainObj, "Label");
                    GameObject btnObj = NGUITools.FindChild(_MainObj, "Button");
                    if (null != btnObj)
                    {
						_MainEvent = btnObj.GetComponent<CourseAwardEvent>();
                        if (null != _MainEvent)
                        {
                            _MainEvent.CourseId = iId;
                            _MainEvent.eCourseType = eUIType;
                        }
                    }

                    _GetAwardBtnObj = NGUITools.FindChild(_MainObj, "GetAwardBtn");
                    if (null != _GetAwardBtnObj)
                    {
						_GetAwardBtnEvent = _GetAwardBtnObj.GetComponent<CourseAwardEvent>();
                        if (null != _GetAwardBtnEvent)
                        {
                            _GetAwardBtnEvent.CourseId = iId;
                            _GetAwardBtnEvent.eCourseType = eUIType;
                        }                      
                    }

                    // Only daily courses look up and fill the Times label. For other types
                    // _TimesLab keeps its earlier value.
                    if (eType == ZenmeTec.ECourseType.DAILY)
                    {
                        _TimesLab = NGUITools.FindChildComponent<UILabel>(_MainObj, "Times");
                        if (null != _TimesLab && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null &&
                            GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().CourseCfg != null)
                        {
                            int StarDailyCompleteTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().CourseCfg.DailyCompletePlayerDayCircleCounter;
                            // The message text is used as a format template: it receives the
                            // counter read through the configured day-circle index, then DailyMax.
                            int currentTimes = ControlPlayer.GetDayLoop32Counter(StarDailyCompleteTime);
                            int dailyMax = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().CourseCfg.DailyMax;
                            string massage = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.COURSE_DAILYTIMES);

                            _TimesLab.text = StringFormat.Format(massage, currentTimes, dailyMax);
                        }
                    }
                }

                if (null != _TaskLab)
                {
                    _TaskLab.text = szTaskTitle;
                }
                if (null != _TaskBtnSpr)
                {
                    // An empty name, for course id 0 or a course not on the main chain, leaves the
                    // current sprite unchanged.
                    string spriteName = GetStarColorSprite(iId, eUIType);
                    if (!string.IsNullOrEmpty(spriteName))
                    {
                        _TaskBtnSpr.spriteName = spriteName;
                        // Resizes the sliced sprite to the inner rect of its new sprite, so each
                        // star colour shows at that sprite's size.
                        _TaskBtnSpr.transform.localScale = new Vector3(_TaskBtnSpr.sprite.inner.width, _TaskBtnSpr.sprite.inner.height, 1f);
                    }
                }

                // Only entries of the Current UI type can receive the active or complete effect.
                // Next entries get none.
                bool bFirst = eUIType == ECourseAwardUIType.Current;
				ChangeItemState(bFirst, eState, bGiveup);
            }

            public void Visble(bool bVisble)
            {
                if (null != _MainObj)
                {
                    _MainObj.SetActive(bVisble);
                }
            }

            /// <summary>
            /// Sets the effect id only when isFirst is true: Active selects ActiveEffUniqueId and
            /// Complete selects CompleteEffUniqueId. Any other state leaves the id at 0, so no
            /// effect is created. The award button shows for Complete whether or not isFirst is
            /// set. bGiveup is not read here.
            /// </summary>
            public void ChangeItemState(bool isFirst, ZenmeTec.CourseTaskState eState, bool bGiveup)
            {
				// Missing client config returns before the award button is updated and before the
				// old effect is cleared.
				if (null == _MainObj || null == GlobalScriptInstanceMgr.Instance._DataLoader || GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().ClientCourseEffect == null)
                {
                    return;
                }

                int effectId = 0;
                if (isFirst)
                {
                    if (eState == ZenmeTec.CourseTaskState.Active)
                    {
						effectId = CourseLogic.Instance.ActiveEffUniqueId;
                    }
                    if (eState == ZenmeTec.CourseTaskState.Complete)
                    {
						effectId = CourseLogic.Instance.CompleteEffUniqueId;
                    }
                }
                if (null != _GetAwardBtnObj)
                {
                    _GetAwardBtnObj.SetActive(eState == ZenmeTec.CourseTaskState.Complete);
                }

                Clear();
                if (effectId != 0)
                {
                    // Instantiates from the id that OnPreLoadUI stored in CourseLogic.
                    _EffObj = EffectTools.Instance.CreateEffectObject(effectId, true);
                    if (null != _EffObj)
                    {
                        // Parented under the entry at local origin and unit scale, so the effect
                        // follows the button when the slot tweens or is destroyed.
                        _EffObj.transform.parent = _MainObj.transform;
                        _EffObj.transform.localPosition = Vector3.zero;
                        _EffObj.transform.localScale = Vector3.one;
                        _EffObj.SetActive(true);
                    }
                }
            }


            /// <summary>
            /// Destroys only the effect. _MainObj is left in place.
            /// </summary>
            public void Clear()
            {
                if (null != _EffObj)
                {
                    GameObject.DestroyImmediate(_EffObj);
                    _EffObj = null;
                }
            }

            /// <summary>
            /// Walks the main course chain from FirstMainCourseId (default 1, section "course"),
            /// following only the first id in each NextCourseIDGroup and counting steps until
            /// courseId is found. The result is "Star" plus the position mod 5, with one added for
            /// Next. Example: the third course (iCount 2) gives "Star2", or "Star3" for Next; the
            /// seventh (iCount 6) gives "Star1". Id 0, a missing loader, or the chain ending gives
            /// an empty string.
            /// </summary>
            private string GetStarColorSprite(int courseId, ECourseAwardUIType eUIType)
            {
                if (courseId == 0)
                {
                    return string.Empty;
                }

                ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
                if (null == dataLoader)
                {
                    return string.Empty;
                }

                // 这里需要遍历出本星图是属于当前第几个，因为最多是5个星星，所以需要得到　除以 5 的余数 //
                int iCount = 0;
                int iStartCourseId = dataLoader.DefaultIniReader.GetInt("course", "FirstMainCourseId", 1);
                BaseCourse course = dataLoader.GetBaseCourse(iStartCourseId);
				while(course != null)
                {
					if (course.CourseID == courseId) // 找到了对应的course
					{
						if (eUIType == ECourseAwardUIType.Next)
						{
							iCount++;
						}

						// 计算当前第几个 设置对应颜色的图片
						int remainder = iCount % 5;
                        return "Star" + remainder.ToString();
					}

                    iCount++;
                    // With no successor, id 0 is looked up next, and the loop continues only if
                    // that lookup returns a course.
                    iStartCourseId = 0;
                    if (course.NextCourseIDGroup != null && course.NextCourseIDGroup.Count != 0)
                    {
                        iStartCourseId = course.NextCourseIDGroup[0];
                    }
					course = dataLoader.GetBaseCourse(iStartCourseId);
                }

                return string.Empty;
            }

        }

        /// <summary>
        /// Wraps one cloned reward item. The constructor finds the icon, name and count children
        /// and hides the name and count until an Init overload shows them.
        /// </summary>
        public class AwardInfo_UI
        {
            public GameObject _MainObj = null;
            public UITexture _ItemIcon = null;
            public UILabel _NameLab = null;
            public UILabel _TimeLab = null;
            public UILabel _CounterLab = null;
            public EBagItemType _eBagItemType = EBagItemType.NULL;
            public int _iItemId = 0;
            /// <summary>
            /// A non-empty value marks an icon loaded through HeadIconLoader. Destroy uses it to
            /// choose which loader to release.
            /// </summary>
            public string _szNumIconAssetName = string.Empty;

            /// <summary>
            /// With a null object every widget field stays null, so Init only stores its values.
            /// </summary>
            public AwardInfo_UI(GameObject MainObj)
            {
                if (null == MainObj)
                {
                    return;
                }

                _MainObj = MainObj;
                GameObject ChildObj = NGUITools.FindChild(MainObj, "Back/Item");
                if (null != ChildObj)
                {
                    _ItemIcon = ChildObj.GetComponent<UITexture>();
                }
                ChildObj = NGUITools.FindChild(MainObj, "Back/NewName");
                if (null != ChildObj)
                {
                    _NameLab = ChildObj.GetComponent<UILabel>();
                    ChildObj.SetActive(false);
                }
                ChildObj = NGUITools.FindChild(MainObj, "Back/Count");
                if (null != ChildObj)
                {
                    _CounterLab = ChildObj.GetComponent<UILabel>();
                    ChildObj.SetActive(false);
                }
            }

            /// <summary>
            /// Loads the icon by item type and id, and shows the name and the count with an "x"
            /// prefix (3 gives "x3").
            /// </summary>
            public void Init(EBagItemType eItemType, int iItemId, string szName, EShopBuyTime eTimeType, int iNum)
            {
                _eBagItemType = eItemType;
                _iItemId = iItemId;

                if (null != _ItemIcon)
                {
                    ItemIconLoader.Instance.LoadIcon(eItemType, iItemId, _ItemIcon);
                }
                if (null != _NameLab)
                {                  
                    _NameLab.text = szName;
                    _NameLab.gameObject.SetActive(true);
                }
                if (null != _CounterLab)
                {
                    _CounterLab.text = "x" + iNum.ToString();
                    _CounterLab.gameObject.SetActive(true);
                }
            }

            /// <summary>
            /// The asset name is recorded only when an icon widget exists, so Destroy then falls
            /// back to ItemIconLoader.
            /// </summary>
            public void Init(string szName, string szIconAssetName, int iNum)
            {
                if (null != _ItemIcon)
                {
                    HeadIconLoader.Instance.LoadIcon(szIconAssetName, _ItemIcon);
                    _szNumIconAssetName = szIconAssetName;
                }
                if (null != _NameLab)
                {                    
                    _NameLab.text = szName;
                    _NameLab.gameObject.SetActive(true);
                }

                if (null != _CounterLab)
                {
                    _CounterLab.text = "x" + iNum.ToString();
                    _CounterLab.gameObject.SetActive(true);
                }
            }

            /// <summary>
            /// Destroys the clone, then releases the icon from the loader that loaded it. The
            /// item-type path uses whatever type and id were stored, which stay at their initial
            /// values if Init never ran.
            /// </summary>
            public void Destroy()
            {
                if (null != _MainObj)
                {
                    GameObject.DestroyImmediate(_MainObj);
                }

                if (string.IsNullOrEmpty(_szNumIconAssetName))
                {
                    ItemIconLoader.Instance.Delete(_eBagItemType, _iItemId);
                }
                else
                {
                    HeadIconLoader.Instance.Delete(_szNumIconAssetName, _ItemIcon);
                }
            }
        }
        #endregion

        /// 私有变量　///
        private const int STARS_TRANS_COUNT = 5;                         // 总共5个星 //
        /// <summary>
        /// Built with STARS_TRANS_COUNT - 1 = 4 entries bound to Item0..Item3. OnCourseComplete
        /// rotates the array.
        /// </summary>
        private TaskInfo_UI[] m_TaskLst = null;                              // 4个星图 //
        private GameObject m_NoCourseTip = null;                             // 无星图提示 //

        private GameObject m_AwardPanel = null;                            // 星图结束奖励面板 //
        private UILabel m_AwardTitleLab = null;
        private UILabel m_AwardContentLab = null;
        private UILabel m_AwardTargetLab = null;
        private Transform m_AwardItemParent = null;                          // 结束奖品父节点 //
        private List<AwardInfo_UI> m_AwardItemLst = null;                              // 结束奖励 //
        private GameObject m_AwardItemBase = null;                          // 基础对象 //
        private UIGrid m_AwardItemGrid = null;

        private UISprite m_CourseBtnSpr = null;                           // 星图按钮图片 //
        private UISprite m_IllustrationBtnSpr = null;                     // 星图图谱图标 //

        private GameObject m_GiveupStarGroup = null;
        /// <summary>
        /// Index 0 holds PosPrev, the spot the first star slides to. Indices 1 to 4 hold the
        /// starting positions of Item0 to Item3. These values never change after init.
        /// </summary>
        private Vector3[] m_TransStarPos = new Vector3[STARS_TRANS_COUNT]; // 用来存储下移动画的起始和终止目标位置 //
        /// <summary>
        /// Index 0 stays the PosPrev transform. Only indices 1 to 4 are reordered, by
        /// OnTweenStarsEnd.
        /// </summary>
        private Transform[] m_TransStar = new Transform[STARS_TRANS_COUNT];     // 用来存储 当前星图按钮位置 //

        private UILabel m_GiveupBtnLab = null;                            // 放弃当前星图 //
        private List<TaskInfo_UI> m_GiveupTaskLst = null;
        private GameObject m_GiveupLstPanel = null;
        private TweenPosition m_GiveupGridTp = null;                       // 放弃任务动画组件 //
        /// <summary>
        /// From and to are captured from the grid's tween at init, so the panel can toggle between
        /// them later.
        /// </summary>
        private Vector3 m_TpGiveupGridFrom = Vector3.zero;
        private Vector3 m_TpGiveupGridTo = Vector3.zero;
        /// <summary>
        /// Set to true at init when the grid exists, and flipped on each TweenGiveupTaskPanel call.
        /// True selects the captured from position.
        /// </summary>
        private bool m_bGiveupGridFlag = false;
        private UIGrid m_GiveupGrid = null;
        private GameObject m_GiveupItemBaseObj = null;

        private UIDraggablePanel m_DraggablePanel = null;

        /// 成员变量 ///
        public static int CurrSelectCourseId = 0;      // 当前选择星图ID //

        /// 成员函数 ///

        public GUICourse()
        {

        }

        /// <summary>
        /// The handlers are registered before the m_UIObject check, so they are registered even if
        /// the screen object is missing. OnDestroyUI unregisters them. InitCourseUI is called last,
        /// after every list and widget reference below is set.
        /// </summary>
        public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
        {
            //////////////////////////////////// 注册消息 ////////////////////////////////////
            // Tween 当前界面星图面板 //
            EventMgr.Instance.RegisterEvent(EEventType.Course_CompleteTween, OnCourseCompleteTween); 
            // 星图完成(隐藏当前星图时处理） //
            EventMgr.Instance.RegisterEvent(EEventType.Course_Complete, OnCourseComplete);  

            if (null == m_UIObject)
            {
                return;
            }

            CurrSelectCourseId = 0;
            CourseLogic.Instance.CompleteCourseId = 0;
            CourseLogic.Instance.CompleteNextCourseId = 0;
            // The Add methods append to these lists, so they need this init to have run first.
            m_AwardItemLst = new List<AwardInfo_UI>();
            m_GiveupTaskLst = new List<TaskInfo_UI>();

            //////////////////////////////////// 初始化当前界面对象 ////////////////////////////////////
            GameObject tempObj = null;                                                                    
            // 物品组 //
            tempObj = NGUITools.FindChild(m_UIObject, "StarGroup");
            if (null != tempObj)
            {
                // Each slot starts hidden. m_TaskLst[i] and m_TransStar[i + 1] start out as the
                // same Item object.
                m_TaskLst = new TaskInfo_UI[STARS_TRANS_COUNT - 1];
                for (int i = 0; i < STARS_TRANS_COUNT - 1; i++)
                {
                    m_TaskLst[i] = new TaskInfo_UI();
                    m_TaskLst[i]._MainObj = GetChildObject(tempObj.transform, "Item" + i.ToString());
                    m_TaskLst[i].Visble(false);
                }
            }

            // 无星图管理 //
            m_NoCourseTip = NGUITools.FindChild(m_UIObject, "NoCourseTip");

            // 当前星图位置信息 //
            GetStartTransPos(0, "StarGroup/PosPrev");
            // Indices 1 to 4 line up with the Item0 to Item3 slots, leaving index 0 for PosPrev.
            GetStartTransPos(1, "StarGroup/Item0");
            GetStartTransPos(2, "StarGroup/Item1");
            GetStartTransPos(3, "StarGroup/Item2");
            GetStartTransPos(4, "StarGroup/Item3");

			//////////////////////////////////// 星图结束奖励面板 ////////////////////////////////////
			m_AwardPanel = GetChildObject(m_UIObject.transform, "AwardPanel");
			if (null != m_AwardPanel)
			{
				m_AwardTitleLab = NGUITools.FindChildComponent<UILabel>(m_AwardPanel, "Des/Title");
				m_AwardContentLab = NGUITools.FindChildComponent<UILabel>(m_AwardPanel, "Des/DesContent");
				m_AwardTargetLab = NGUITools.FindChildComponent<UILabel>(m_AwardPanel, "Target/DesContent");
				tempObj = GetChildObject(m_AwardPanel.transform, "Panel/Grid");
				if (null != tempObj)
				{
					m_AwardItemParent = tempObj.transform;
					m_AwardItemGrid = tempObj.GetComponent<UIGrid>();
				}
				m_AwardItemBase = GetChildObject(m_AwardPanel.transform, "ItemBase");
				if (null != m_AwardItemBase)
				{
					// Kept inactive, and used only as the clone source for AddAwardItem.
					m_AwardItemBase.SetActive(false);
				}
				
			}           

			// 左边按钮图片
			m_CourseBtnSpr = NGUITools.FindChildComponent<UISprite>(m_UIObject, "ButtonGroup/CourseBtn/Font");
			m_IllustrationBtnSpr = NGUITools.FindChildComponent<UISprite>(m_UIObject, "ButtonGroup/IllustrationsBtn/Font");

            //////////////////////////////////// 放弃当前星图 ////////////////////////////////////
			m_GiveupStarGroup = GetChildObject(m_UIObject.transform, "ButtonGroup/GiveupStarGroup");
			if (null != m_GiveupStarGroup)
			{
				m_GiveupBtnLab = NGUITools.FindChildComponent<UILabel>(m_GiveupStarGroup, "GiveupButtonGroup/Label");            
				m_GiveupLstPanel = GetChildObject(m_GiveupStarGroup.transform, "Panel");
				if (null != m_GiveupLstPanel)
				{
					m_DraggablePanel = m_GiveupLstPanel.GetComponent<UIDraggablePanel>();
					m_GiveupGrid = NGUITools.FindChildComponent<UIGrid>(m_GiveupLstPanel, "Grid");
					if (null != m_GiveupGrid)
					{
						// Starts true, so the first toggle flips to false and tweens toward the
						// captured to position.
						m_bGiveupGridFlag = true;
						m_GiveupGridTp = m_GiveupGrid.GetComponent<TweenPosition>();
						if (null != m_GiveupGridTp)
						{
							m_TpGiveupGridFrom = m_GiveupGridTp.from;
							m_TpGiveupGridTo = m_GiveupGridTp.to;
						}
					}
					m_GiveupItemBaseObj =	GetChildObject(m_GiveupLstPanel.transform, "StarBase");
				}
			}

			// When online with the StarPan switch off, the button is hidden. Otherwise it gets the
			// lottery effect with a very long delete delay, parented to the button.
			GameObject btnObj = UnityEngine.GameObject.Find(m_strUIRoot + "/ButtonGroup/ConstellationLotteryBtn");
			if (null != btnObj)
			{
                // 控制显示／发光效果 //
                if (!OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.StarPan))
                {
                    btnObj.SetActive(false);
                }
                else
                {
                    float fDelTime = 99999f;
                    EffLoadParam effParam = new EffLoadParam(fDelTime, true, btnObj.transform, Vector3.one, Vector3.zero);
                    EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_CONS_LOTTERY_ROLL4, effParam);
                }
			}

			btnObj = UnityEngine.GameObject.Find(m_strUIRoot + "/ButtonGroup/IllustrationsBtn");
			if (null != btnObj)
			{
                // Gated by the ConstellationSwap switch, but shows the same effect as the lottery
                // button.
                if (!OfflinePlay.Offline && !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.ConstellationSwap))
                {
                    btnObj.SetActive(false);
                }
                else
                {
                    // 控制显示／发光效果 //
                    float fDelTime = 99999f;
                    EffLoadParam effParam = new EffLoadParam(fDelTime, true, btnObj.transform, Vector3.one, Vector3.zero);
                    EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_CONS_LOTTERY_ROLL4, effParam);
                }
			}

			// A false flag hides both buttons whatever the switches decided. GameObject.Find only
			// returns active objects, so a button already hidden above comes back null here.
			if (CourseLogic.Instance.bShowConsLottery == false)
			{
				btnObj = UnityEngine.GameObject.Find(m_strUIRoot + "/ButtonGroup/ConstellationLotteryBtn");
				if (btnObj != null)
				{
					btnObj.SetActive(false);
				}
				btnObj = UnityEngine.GameObject.Find(m_strUIRoot + "/ButtonGroup/IllustrationsBtn");
				if (btnObj != null)
				{
					btnObj.SetActive(false);
				}
			}

            if (null != GlobalScriptInstanceMgr.Instance._DataLoader && null != GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg() && null != GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().ClientCourseEffect)
            {
                // Plays the configured background effect under the UI root.
                EffLoadParam effParam = new EffLoadParam(1000, true, m_UIObject.transform, Vector3.one, Vector3.zero);
                EffectTools.AutoPlayAndDel((EFFECT_ID)GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().ClientCourseEffect.Background, effParam);
            }

            CourseLogic.Instance.InitCourseUI();
        }

        /// <summary>
        /// Resets the shared course ids and deletes the two effects loaded in OnPreLoadUI. It then
        /// unregisters the handlers, removes slot effects, reward items and giveup rows, and drops
        /// the references. ClearAwardItem and ClearGiveupTask run before their lists are nulled,
        /// because each returns early on a null list.
        /// </summary>
        public override void OnDestroyUI()
        {
            // 全局界面清理 //
            CurrSelectCourseId = 0;
            CourseLogic.Instance.CompleteCourseId = 0;
            CourseLogic.Instance.CompleteNextCourseId = 0;

            EffectTools.Instance.Delete(CourseLogic.Instance.ActiveEffUniqueId);
            EffectTools.Instance.Delete(CourseLogic.Instance.CompleteEffUniqueId);

            //////////////////////////////////// 注销消息 ////////////////////////////////////
            // Tween 当前界面星图面板 //
            EventMgr.Instance.UnRegisterEvent(EEventType.Course_CompleteTween, OnCourseCompleteTween);
            // 星图完成(隐藏当前星图时处理） //
            EventMgr.Instance.UnRegisterEvent(EEventType.Course_Complete, OnCourseComplete); 

            //////////////////////////////////// 完成奖励 ////////////////////////////////////
            if (null != m_TaskLst)
            {
                foreach (TaskInfo_UI itemState in m_TaskLst)
                {
                    if (null == itemState)
                    {
                        continue;
                    }
                    // Only the effect is destroyed. The slot objects remain part of the UI
                    // hierarchy.
                    itemState.Clear();
                }
                m_TaskLst = null;              
            }
            m_AwardPanel = null;
            m_AwardTitleLab = null;
            m_AwardContentLab = null;
            m_AwardTargetLab = null;
            m_AwardItemParent = null;
            ClearAwardItem();
            m_AwardItemLst = null;
            m_AwardItemBase = null;
            m_AwardItemGrid = null;

            //////////////////////////////////// 星图左边按钮 ////////////////////////////////////
            m_CourseBtnSpr = null;
            m_IllustrationBtnSpr = null;

            //////////////////////////////////// 放弃星图 ////////////////////////////////////
            m_GiveupStarGroup = null;
            ClearGiveupTask();
            m_GiveupTaskLst = null;
            m_GiveupBtnLab = null;
            m_GiveupLstPanel = null;
            m_GiveupGridTp = null;
            m_GiveupGrid = null;
            m_GiveupItemBaseObj = null;  
        }


        // 根据策划要求屏蔽掉底层界面  //
        public override GUIBase.EBackgroundState showBackgroundState
        {
            get
            {
                return GUIBase.EBackgroundState.Hide;
            }
        }


        /// <summary>
        /// Looks up the particle rows for the Enabledstanding and Award effects, loads them with
        /// strAsset, and stores the returned unique ids in CourseLogic. ChangeItemState uses them
        /// as the active and complete effects. A missing row leaves the previous id in place.
        /// </summary>
        public override int OnPreLoadUI(string strAsset)
        {
            if (GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().ClientCourseEffect != null)
            {
                ParticleTabLine parEffect = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().ClientCourseEffect.Enabledstanding);
                if (parEffect != null)
                {
                    CourseLogic.Instance.ActiveEffUniqueId = EffectTools.LoadAsset(parEffect.M_szPKGName, (EFFECT_ID)parEffect.M_wId, parEffect.M_szName, true, strAsset);
                }
                parEffect = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().ClientCourseEffect.Award);
                if (parEffect != null)
                {
                    CourseLogic.Instance.CompleteEffUniqueId = EffectTools.LoadAsset(parEffect.M_szPKGName, (EFFECT_ID)parEffect.M_wId, parEffect.M_szName, true, strAsset);
                }
            }
            return 0;
        }


        /// <summary>
        /// The shared chat widget is shown only while the chat UI itself is not shown.
        /// </summary>
        public override void OnFocus(object obj)
        {
            if (GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
            {
                PublicUIMgr.Instance.ShowChatWidget = false;
            }
            else
            {
                PublicUIMgr.Instance.ShowChatWidget = true;
            }
        }

        /// <summary>
        /// 获取星图的坐标信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="objPath"></param>
        private void GetStartTransPos(int index, string objPath)
        {
            if (index < 0 || index >= STARS_TRANS_COUNT)
            {
                return;
            }

            GameObject tempObj = NGUITools.FindChild(m_UIObject,objPath);
            if (null != tempObj)
            {
                m_TransStar[index] = tempObj.transform;
                m_TransStarPos[index] = tempObj.transform.localPosition;
            }
        }

        /// <summary>
        /// 显示 隐藏无星图提示
        /// </summary>
        /// <param name="show"></param>
        public void ShowNoCourseTip(bool show)
        {
            if (null != m_NoCourseTip)
            {
                m_NoCourseTip.SetActive(show);
            }
        }

        /// <summary>
        /// 显示 隐藏完成奖励面板
        /// </summary>
        /// <param name="show"></param>
        public void ShowAwardPanel(bool show)
        {
            if (null != m_AwardPanel)
            {
                m_AwardPanel.SetActive(show);
            }
        }

        public void SetAwardInfo(string szTitle, string szContent, string szTarget)
        {
            if (null != m_AwardTitleLab)
            {
                m_AwardTitleLab.text = szTitle;
            }
            if (null != m_AwardContentLab)
            {
                m_AwardContentLab.text = szContent;
            }
            if (null != m_AwardTargetLab)
            {
                m_AwardTargetLab.text = szTarget;
            }
        }

        /// <summary>
        /// 添加需要赠送的物品
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="eItemType"></param>
        /// <param name="iItemId"></param>
        /// <param name="szName"></param>
        /// <param name="iNum"></param>
        /// <param name="eTimeType"></param>
		public void AddAwardItem(int iIndex, EBagItemType eItemType, int iItemId, string szName, int iNum, EShopBuyTime eTimeType)
        {
            if (0 >= iNum || null == m_AwardItemBase)
            {
                return;
            }

            GameObject newObj = Instantiate(m_AwardItemBase) as GameObject;
            newObj.transform.parent = m_AwardItemParent;
            newObj.transform.localScale = Vector3.one;
            newObj.transform.localPosition = Vector3.zero;
            newObj.name += iIndex.ToString();
            // The template is inactive, so each clone has to be activated.
            newObj.SetActive(true);

            AwardInfo_UI awardInfo = new AwardInfo_UI(newObj);
			awardInfo.Init(eItemType, iItemId, szName, eTimeType, iNum);

            m_AwardItemLst.Add(awardInfo);          
        }

		/// <summary>
		/// Same as the overload above, but the icon comes from HeadIconLoader by asset name.
		/// </summary>
		public void AddAwardItem(int iIndex, string szName, string szIconAssetName, int iNum)
		{
			if (0 >= iNum || null == m_AwardItemBase)
			{
				return;
			}

			GameObject newObj = Instantiate(m_AwardItemBase) as GameObject;
			newObj.transform.parent = m_AwardItemParent;
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localPosition = Vector3.zero;
			newObj.name += iIndex.ToString();
			newObj.SetActive(true);

			AwardInfo_UI awardInfo = new AwardInfo_UI(newObj);
            awardInfo.Init(szName, szIconAssetName, iNum);

			m_AwardItemLst.Add(awardInfo);
		}

        /// <summary>
        /// 设置 清空任务信息
        /// </summary>
        public void ClearAwardTaskInfo()
        {
            SetAwardInfo(string.Empty, string.Empty, string.Empty);
            ClearAwardItem();
        }

        /// <summary>
        /// Destroys each item's object and releases its icon, then empties the list. A null list is
        /// a no-op.
        /// </summary>
        private void ClearAwardItem()
        {
            if(null == m_AwardItemLst)
            {
                return;
            }

            foreach (AwardInfo_UI tempState in m_AwardItemLst)
            {
                if (null != tempState)
                {
                    tempState.Destroy();
                }
            }

            // 清除奖励 //
            m_AwardItemLst.Clear();
        }

        /// <summary>
        /// The grid repositions its children on its next update, not immediately.
        /// </summary>
        public void RefreshAwardItemGrid()
        {
            if (null != m_AwardItemGrid)
            {
                m_AwardItemGrid.repositionNow = true;
            }
        }

        public void VisbleGiveupGroup(bool bVisble)
        {
            if (null == m_GiveupStarGroup)
            {
                return;
            }

            m_GiveupStarGroup.SetActive(bVisble);
        }

		/// <summary>
		/// Rows are always initialised as Current with bGiveup true, so an Active or Complete row
		/// also gets the matching effect. The course id is appended to the row name.
		/// </summary>
		public void AddGiveupTask(int iId, ZenmeTec.ECourseType eType, ZenmeTec.CourseTaskState eState, string szTitle)
        {
            // 添加放弃任务 //
            if (null == m_GiveupGrid || null == m_GiveupItemBaseObj)
            {
                return;
            }

			GameObject newObj = Instantiate(m_GiveupItemBaseObj) as GameObject;
            newObj.SetActive(true);
			newObj.transform.parent = m_GiveupGrid.transform;
			newObj.transform.localPosition = Vector3.zero;
			newObj.transform.localScale = Vector3.one;
            newObj.name += iId.ToString();
            newObj.SetActive(true);

            TaskInfo_UI taskInfo = new TaskInfo_UI();
            taskInfo._MainObj = newObj;
			taskInfo.Init(iId, eType, eState, szTitle, true, ECourseAwardUIType.Current);
            m_GiveupTaskLst.Add(taskInfo);
        }


        /// <summary>
        /// Destroying a row's object also removes its effect, because the effect is parented under
        /// it. The list is then emptied.
        /// </summary>
        public void ClearGiveupTask()
        {
            if (null == m_GiveupTaskLst)
            {
                return;
            }
            foreach (TaskInfo_UI tempState in m_GiveupTaskLst)
            {
                if (null == tempState || null == tempState._MainObj)
                {
                    continue;
                }
                DestroyImmediate(tempState._MainObj);
            }
            m_GiveupTaskLst.Clear();
        }

        /// <summary>
        /// 当放弃任务列表被修改时需要刷新
        /// </summary>
        public void RefreshGiveupGrid()
        {
            if (null != m_GiveupGrid)
            {
                m_GiveupGrid.repositionNow = true;
            }
        }

        /// <summary>
        /// 展开 收缩 放弃任务
        /// </summary>
        public void TweenGiveupTaskPanel()
        {
            if(null != m_DraggablePanel && m_DraggablePanel.IsMoving())
            {
                return;
            }

            if (null == m_GiveupGrid || null == m_GiveupGridTp)
            {
                return;
            }

            m_bGiveupGridFlag = !m_bGiveupGridFlag;
            Vector3 from = m_bGiveupGridFlag ? m_TpGiveupGridFrom : m_TpGiveupGridTo;
            TweenPosition.Begin(m_GiveupGrid.gameObject, m_GiveupGridTp.duration, from);
        }

        //向左移的方式实现向下滚动的效果
        public void TweenStars()
        {
            TweenPosition lastTween = null;
            for (int i = 1; i < STARS_TRANS_COUNT; i++)
            {
                if (null == m_TransStar[i] || null == m_TransStar[i - 1])
                {
                    continue;
                }
                TweenPosition tempTween = TweenPosition.Begin(m_TransStar[i].gameObject, 0.5f, m_TransStarPos[i - 1]);
                // 确保最后一个看着一直在移动 //
                if (m_TransStar[i].gameObject.activeInHierarchy)
                {
                    // Later indices overwrite earlier ones, so only the highest active star
                    // triggers the rotation, and it happens once.
                    lastTween = tempTween;
                }
            }
            if (null != lastTween)
            {
                lastTween.onFinished = OnTweenStarsEnd;
            }

        }


        /// <summary>
        /// Rotates indices 1 to 4 left, finishing each star's tween, then snaps every star to the
        /// base position of its new index. Example: A,B,C,D in slots 1 to 4 become B,C,D,A, and A
        /// jumps from PosPrev to slot 4's position. Index 0 is never touched.
        /// </summary>
        private void OnTweenStarsEnd(UITweener t)
        {
          //向左
            Transform Star1 = m_TransStar[1];
            for (int i = 1; i < m_TransStar.Length - 1; i++)
            {
                m_TransStar[i] = m_TransStar[i + 1];
                StopTween(m_TransStar[i]);
            }
            // m_TransStarPos.Length - 1 is 4, the same last index as m_TransStar.
            m_TransStar[m_TransStarPos.Length - 1] = Star1;
            StopTween(Star1);
             
            // 防止出现多个物体重叠 //
            for (int i = 1; i < m_TransStar.Length; i++)
            {
                if (null == m_TransStar[i])
                {
                    continue;
                }
                m_TransStar[i].transform.localPosition = m_TransStarPos[i];
            }
        }

        /// <summary>
        /// Samples the tween at factor 1 as finished, forcing its end position before
        /// OnTweenStarsEnd snaps the positions.
        /// </summary>
        private void StopTween(Transform trans)
        {
            if (null != trans)
            {
                TweenPosition tempTween = trans.gameObject.GetComponent<TweenPosition>();
                if (null != tempTween)
                {
                    tempTween.Sample(1f, true);
                }
            }
        }

        /// <summary>
        /// 处理星图 任务的 Tween (显示())
        /// </summary>
        /// <param name="param"></param>
        private void OnCourseCompleteTween(object param)
        {
            TweenStars();
        }

        /// <summary>
        /// 处理星图 刷新 Tween完成时做的事情（显隐藏，重新排序）
        /// </summary>
        /// <param name="param"></param>
        private void OnCourseComplete(object param)
        {
            // 重新排序 //
            if (null != m_TaskLst)
            {
                TaskInfo_UI first = m_TaskLst[0];
                for (int i = 0; i < m_TaskLst.Length - 1; i++)
                {
                    m_TaskLst[i] = m_TaskLst[i + 1];
                }
                m_TaskLst[m_TaskLst.Length - 1] = first;
            }
        }

        /// <summary>
        /// Returns null before init or for an index outside 0 to 3.
        /// </summary>
        public TaskInfo_UI GetTaskUI(int iIndex)
        {
            if (null == m_TaskLst|| iIndex < 0 || iIndex >= m_TaskLst.Length)
            {
                return null;
            }
            return m_TaskLst[iIndex];
        }

        /// <summary>
        /// Returns the first slot whose main button event carries the id. Slots without the event
        /// are skipped, and null is returned when nothing matches.
        /// </summary>
        public TaskInfo_UI GetTaskUIById(int iCourseId)
        {
            if(null == m_TaskLst)
            {
                return null;
            }

            for (int i = 0; i < m_TaskLst.Length; i++)
            {
                if ( null != m_TaskLst[i]._MainEvent && m_TaskLst[i]._MainEvent.CourseId == iCourseId)
                {
                    return m_TaskLst[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Write-only. The value is dropped when the label was not found.
        /// </summary>
        public string GiveupLab
        {
            set 
            {
                if (null != m_GiveupBtnLab)
                {
                    m_GiveupBtnLab.text = value;
                }
            }
        }
}
