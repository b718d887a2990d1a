/*
 * Keeps the client's view of course tasks and moves it between server messages and the course UI.
 * It holds the accepted courses with one entry per course type, the shelved courses, and a cache
 * of next-course previews keyed by the course that comes before them. Send_* methods build CS
 * requests, and the matching Recv_* handlers update these lists, fire events and rebuild the panel
 * through InitCourseUI. A completed main course records CompleteCourseId, and the next
 * Recv_AcceptTask turns it into CompleteNextCourseId. Recv_QueryNextTask plays the completion
 * tween when a preview for that id arrives. The single static instance registers TickTask once,
 * and TickTask shows a foretell tip when a course's deadline passes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using ZenmeTec;
using GUIDefines;

//课程类型
public class CourseLogic
{
		public const int MAX_STARS = 4;

		/// <summary>
		/// These four references are read once in the constructor, so later changes to the
		/// manager's fields are not seen here, and a null one stays null; that is why most methods
		/// test them before use.
		/// </summary>
		private ClientDataLoader _Loader;
		private DynamicUI _DynUI;
		private PlayerControl _PlayerControl;
		private ClientNetwork _NetWork;

		/// <summary>
		/// AddTask reuses the entry found by GetCourse for the course's type. Courses that enter
		/// through AddTask therefore hold one entry per in-range type, and a new course of that
		/// type replaces the old one.
		/// </summary>
		public List<C_CourseTaskData> m_CourseDataLst;
		/// <summary>
		/// Stays null until a sync reply sets shelveCourseIdList, and is then replaced as a whole
		/// by the message's list. Nothing here adds to it or removes from it one entry at a time.
		/// </summary>
		private List<CourseTaskData> m_GiveupTaskLst;
		/// <summary>
		/// Each entry previews the course that follows its CurCourseId. AddNextTask keeps one entry
		/// per CurCourseId.
		/// </summary>
		private List<SCNextCourseMsg> m_NextCourseDataLst;

		/// <summary>
		/// Both fields only back the ActiveEffUniqueId and CompleteEffUniqueId properties.
		/// </summary>
		private int m_iAcitveEffUniqueIdLst;
		private int m_iCompleteEffUniqueIdLst;

		/// <summary>
		/// Set by Recv_CompleteTask to the id of the course that follows the completed one, or 0 if
		/// there is none. Recv_AcceptTask treats a nonzero value as a sign that this accept follows
		/// a completion.
		/// </summary>
		public int CompleteCourseId;
		/// <summary>
		/// The next-course id whose preview reply must start the completion tween in
		/// Recv_QueryNextTask. OnRecvNextTaskAndTween sets it back to 0.
		/// </summary>
		public int CompleteNextCourseId;
		public bool bShowConsLottery;

		public GameObject m_ObjConstellationUI;

		/// <summary>
		/// MAX stands for no constellation chosen. CloseCourseUI uses this value to find the
		/// constellation UI it destroys.
		/// </summary>
		private Constellation m_eConstellation = Constellation.MAX;

		public CourseLogic ()
		{
				// The constructor runs while the static g_Instance is initialised, so these values
				// are whatever the manager holds at that moment.
				_Loader = GlobalScriptInstanceMgr.Instance._DataLoader;
				_DynUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
				_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
				_NetWork = GlobalScriptInstanceMgr.Instance._NetWork;
				m_CourseDataLst = new List<C_CourseTaskData>();
				m_NextCourseDataLst = new List<SCNextCourseMsg>();
                //帧更新注册，检查课程Tick时限，这里注册一次即可
				MainLoopScript.AddUpdateHandler(EUpdatePriority.Normal, TickTask);
		}
    


		//////////////////////////////////////////////////////////////////////////
		#region
		private static readonly CourseLogic g_Instance = new CourseLogic ();

		/// <summary>
		/// g_Instance is a static readonly field, so the constructor runs once per type
		/// initialisation, and TickTask is registered with MainLoopScript only that once.
		/// </summary>
		public static CourseLogic Instance {
				get {
						return g_Instance;
				}
		}

		//帧更新
		public void TickTask (float fDetlaTime)
		{
				// With no courses there are no deadlines to check.
				if (null == m_CourseDataLst || m_CourseDataLst.Count < 1) {
						return;
				}
				// realtimeSinceStartup is real time and does not follow Time.timeScale.
				// RefreshTaskTickTime stores deadlines on the same clock.
				float fCurr = Time.realtimeSinceStartup;
				foreach (C_CourseTaskData CourseTaskData in m_CourseDataLst) {
						// An end time of 0 or less means no deadline is running. EndTaskTickTime
						// sets it to 0, and courses whose Foretell is 0 never get one.
						if (null == CourseTaskData || null == CourseTaskData._Data || CourseTaskData._fTickEndTime <= 0) {
								continue;
						}
            
                        // Exchange courses never show the foretell tip, even when a deadline is
                        // set.
                        if (CourseTaskData._eType == ECourseType.EXCHANGE) {
                            continue;
                        }
                        // For example, if ForetellCycle is 5 the deadline is 300 seconds after
                        // RefreshTaskTickTime. Once it passes, the tip shows unless ForetellID is
                        // 0 or the player is in the dance room. EndTaskTickTime then clears the
                        // deadline, so the tip fires once per refresh and not every frame.
                        if (fCurr >= CourseTaskData._fTickEndTime) {
								BaseCourse course = _Loader.GetBaseCourse (CourseTaskData._Data.CourseId);
								if (null != course) {
										if (course.ForetellID > 0 && !MusicDemoMain.InDanceRoom) {
												MessageBox.Instance.CreateTipIdBox ((MESSAGE_ID)course.ForetellID, 2f);
										}
								}
								EndTaskTickTime (CourseTaskData);
						}
				}
		}

		//尝试去查询后面两个课程, 当前的
		void TryQueryNextTask ()
		{
				// Starts from the current main course. With no main course nothing is queried.
				C_CourseTaskData taskData = GetCourse (ECourseType.MAIN);
				if (null != taskData && null != taskData._Data) {
						TryQueryNextTwoCourse (taskData._Data.CourseId);
				}
		}
		//尝试去查询后面的两个课程, 指定的课程ID
		void TryQueryNextTwoCourse (int courseId)
		{
				// Course id 0 means there is no course to look past.
				if (courseId == 0 || null == _Loader) {
						return;
				}

				BaseCourse nextCourse = null;
				BaseCourse nextnextCourse = null;
				SCNextCourseMsg nextData = null;
				SCNextCourseMsg nextnextData = null;

				// Uses the static config chain for which courses exist, and the preview cache for
				// which ones the server has already described. The second preview is keyed by the
				// first next course's id.
				nextCourse = _Loader.GetBaseCourseNext (courseId);
				nextData = GetNextCourseData (courseId);
				if (null != nextCourse) {
						nextnextCourse = _Loader.GetBaseCourseNext (nextCourse.CourseID);
						nextnextData = GetNextCourseData (nextCourse.CourseID);
				}

				// Both previews are cached, so no request is needed.
				if (null != nextData && null != nextnextData) {
						return;
				}

				// Each missing preview is requested by the id of the course before it. If the
				// chain has only one next course, at most one request goes out.
				if (null != nextCourse && null == nextData) {
						Send_QueryNextTask (courseId);
				}
				if (null != nextnextCourse && null == nextnextData) {
						Send_QueryNextTask (nextCourse.CourseID);
				}
		}

		//背后是否有课程
		public bool HaveMoreCourse ()
		{
				// Returns true only when the config chain has three courses after the current main
				// course. For example, 100 → 101 → 102 → 103 gives true, and a chain that stops at
				// 102 gives false.
				if (null == _Loader) {
						return false;
				}
				C_CourseTaskData taskData = GetCourse (ECourseType.MAIN);
				if (null == taskData || null == taskData._Data) {
						return false;
				}

				BaseCourse nextCourse = null;
				BaseCourse nextnextCourse = null;
				BaseCourse nextnextnextCourse = null;
				nextCourse = _Loader.GetBaseCourseNext (taskData._Data.CourseId);
				if (null == nextCourse) {
						return false;
				}
				nextnextCourse = _Loader.GetBaseCourseNext (nextCourse.CourseID);
				if (null == nextnextCourse) {
						return false;
				}
				nextnextnextCourse = _Loader.GetBaseCourseNext (nextnextCourse.CourseID);

				return null != nextnextnextCourse;
		}

//////////////////////////////////////////////////////////////////////////
		#region UI
		//打开课程UI
		public void OpenCourseUI (Constellation eConstellation)
		{
				// In offline play the panel is refused with a tip and nothing is sent.
				if (OfflinePlay.Offline) {
						MessageBox.Instance.CreateTipIdBox (MESSAGE_ID.OFFLINE_COURSE, 2.0f);
						return;
				}
				if (null == _DynUI) {
						return;
				}
				
				// The sync reply arrives later, and Recv_UpdateTaskData rebuilds the panel. The
				// steps below use the data already cached.
				Send_UpdateTaskData ();


				C_CourseTaskData taskData = GetCourse (ECourseType.MAIN);
				// Asks for the missing previews and fills the award panel for the current main
				// course. OpenAwardUI returns early if the course UI does not exist yet.
				if (null != taskData && null != taskData._Data) {
						TryQueryNextTwoCourse (taskData._Data.CourseId);
						OpenAwardUI (taskData._Data.CourseId, ECourseAwardUIType.Current);
						
				}
				
				// Stored before the UI is created, so that CloseCourseUI can destroy the
				// constellation UI that matches it.
				m_eConstellation = eConstellation;

				// Every other UI is hidden and the loading indicator is shown before the course UI
				// is created as the main UI.
				_DynUI.VisbleAllUI (false);
				_DynUI.ShowLoadWaitUI (true);
				//先显示课程主UI

				_DynUI.CreateUI (UI_ASSET_ID.COURSE, GUIBase.EUIShowType.Main);

				// The shared Return button now closes this panel, and the mini chat stays hidden
				// while it is open.
				PublicUIMgr.Instance.FunReturn		= new PublicUIMgr.Return (CloseCourseUI);
				PublicUIMgr.Instance.ShowMiniChat	= false;
		}
		//关闭课程UI
		public void CloseCourseUI ()
		{
				// Undoes OpenCourseUI: shows all UIs again, then destroys the course UI, then the
				// constellation UI chosen by m_eConstellation.
				if (null != _DynUI) {
						_DynUI.VisbleAllUI (true);
						//先关课程UI
						_DynUI.DestroyUI (UI_ASSET_ID.COURSE);
						//再关星座UI
						_DynUI.DestroyUI (ConstellationSwapLogicMain.Instance.GetConstellationUiId (m_eConstellation));

						if (MatchRoom.Instance.InInviteRoom) {
								BusinessCardMgr.Instance.CloseUI ();
						}
				}

				// Puts the controlled player back into the normal idle pose and resets its
				// animations.
				if (null != _PlayerControl && null != _PlayerControl.ControlPlayer) {
						_PlayerControl.ControlPlayer.PlayNormalIdle ();
						_PlayerControl.ControlPlayer.ResetPlayerAnimations ();
				}
		}
    
		//初始化课程UI
		public void InitCourseUI ()
		{
				// Does nothing until the course UI has been created, so handlers that call it
				// while the panel is closed have no effect on the UI.
				if (null == _DynUI || null == _DynUI.CourseUI || !_DynUI.CourseUI.IsCreate () || null == _Loader) {
						return;
				}

				bool bHaveAccept = false;
				int CurCourseId = 0;
				int iNextCourseId = 0;
				CourseTaskState eState = CourseTaskState.NotActive;
				string szTitle = string.Empty;
				CourseTaskData TaskData = null;
				BaseCourse BaseCourse = null;
				ECourseAwardUIType eUIType = ECourseAwardUIType.Current;

				//主UI 3个任务
				for (int index = 0; index < 3; index++) {
						// Slot 0 shows the current main course. Slots 1 and 2 follow the preview
						// cache: each slot looks up the entry keyed by the id shown in the slot
						// before it. For example, with main course 100 and cached entries 100→101
						// and 101→102, the slots show 100, 101 and 102.
						GUICourse.TaskInfo_UI TaskInfoUI = _DynUI.CourseUI.GetTaskUI (index);
						if (null == TaskInfoUI) {
								continue;
						}
                
						// Reset for each slot so that a title, data or state from the previous
						// slot does not carry over.
						szTitle = string.Empty;
						TaskData = null;
						eState = CourseTaskState.NotActive;
						eUIType = ECourseAwardUIType.Current;

						if (0 == CurCourseId) {
								//显示当前课程
								//得到当前的主线课程
								C_CourseTaskData TmpTaskData = GetCourse (ECourseType.MAIN);
								// With no main course, all three slots stay hidden, because each
								// pass tries slot 0's lookup again while CurCourseId is 0.
								if (null != TmpTaskData) {		//主线必须要有课程的存在，否则不显示奖励面板

										bHaveAccept = true;

										eUIType = ECourseAwardUIType.Current;
										iNextCourseId = CurCourseId = TmpTaskData._Data.CourseId;
									
										//暂时默认第一个为选中
										if (0 == GUICourse.CurrSelectCourseId) {
												GUICourse.CurrSelectCourseId = CurCourseId;
										}

										TaskData = TmpTaskData._Data;
								}

						} else {
								//显示下一个的课程
								SCNextCourseMsg tmp = GetNextCourseData (CurCourseId);
								// An entry without NextCourseTaskData leaves TaskData null, so
								// this slot is hidden.
								if (null != tmp && null != tmp.NextCourseTaskData) {		//NextCourseTaskData为空，仍然有课程，则只显示课程作用

										bHaveAccept = true;

										eUIType = ECourseAwardUIType.Next;
										TaskData = tmp.NextCourseTaskData;

										iNextCourseId = tmp.NextCourseTaskData.CourseId;

								}
						}

						// A slot without data is initialised with id 0, and Visble(false) hides
						// it.
						if (null != TaskData) {
								eState = TaskData.State;
						} else {
								CurCourseId = 0;
						}

						BaseCourse = _Loader.GetBaseCourse (iNextCourseId);
						if (null != BaseCourse) {
								szTitle = BaseCourse.Title;
						}

						TaskInfoUI.Init (CurCourseId, ECourseType.MAIN, eState, szTitle, false, eUIType);
						TaskInfoUI.Visble (TaskData == null ? false : true);

			
						// The id found here becomes the key that the next slot uses for its
						// lookup.
						CurCourseId = iNextCourseId;

						//如果是当前选中的UI，那么，强制刷新左边奖励
						if (GUICourse.CurrSelectCourseId == iNextCourseId && null != BaseCourse) {
								OpenAwardUI (iNextCourseId, eUIType);
						}
				}

				// The award panel shows only if some slot had data. Otherwise the no-course tip is
				// shown.
				_DynUI.CourseUI.ShowAwardPanel (bHaveAccept);
				_DynUI.CourseUI.ShowNoCourseTip (!bHaveAccept);


				bool bShowGiveupGroup = false;
				//搁置UI板块
				if (null != m_GiveupTaskLst && m_GiveupTaskLst.Count > 0) {
						bShowGiveupGroup = true;
						_DynUI.CourseUI.ClearGiveupTask ();

						string Lab = string.Empty;
						if (null != _Loader.GetBaseCfg () && null != _Loader.GetBaseCfg ().CourseCfg) {
								// For example, 2 shelved courses with SecondaryShelveMax 5 give
								// "2/5". If the config is missing, the label stays empty.
								Lab = m_GiveupTaskLst.Count.ToString () + "/" + _Loader.GetBaseCfg ().CourseCfg.SecondaryShelveMax.ToString ();
						}

						_DynUI.CourseUI.GiveupLab = Lab;

						for (int index = 0; index < m_GiveupTaskLst.Count; index++) {
								if (null == m_GiveupTaskLst [index]) {
										continue;
								}
								BaseCourse = _Loader.GetBaseCourse (m_GiveupTaskLst [index].CourseId);
								if (null != BaseCourse) {
										// Shelved entries always show as NotActive, whatever state
										// they hold. Ids with no config entry are left out.
										_DynUI.CourseUI.AddGiveupTask (m_GiveupTaskLst [index].CourseId, BaseCourse.CourseType, CourseTaskState.NotActive, BaseCourse.Title);
								}
						}

						_DynUI.CourseUI.RefreshGiveupGrid ();
				}
				_DynUI.CourseUI.VisbleGiveupGroup (bShowGiveupGroup);
		}
		//得到任务目标
		public string GetAwardTarget (CourseTaskData TaskData)
		{
				// Builds one line per progress entry, counter entries first and then the others.
				// Entries with MessageId 0 are skipped. For example, MaxIntCount 10 and IntCount 3
				// format the text with 10 and then append "(3/10)". MaxDoubleCount 80 with
				// DoubleCount 45.5 appends "(45.5%)". Every line ends with "\n", including the
				// last.
				if (null == TaskData) {
						return string.Empty;
				}
				string Ret = string.Empty;
				string sztmp = string.Empty;

				if (null != TaskData.CouterProcessList) {
						for (int index = 0; index < TaskData.CouterProcessList.Count; index++) {
								CourseTaskProcess CurTask = TaskData.CouterProcessList [index];
								if (null == CurTask || 0 == CurTask.MessageId) {
										continue;
								}
								sztmp = _Loader.GetMessageTxt (CurTask.MessageId);
								if (CurTask.MaxIntCount > 0) {
										sztmp = StringFormat.Format (sztmp, CurTask.MaxIntCount);
										sztmp += ("(" + CurTask.IntCount.ToString () + "/" + CurTask.MaxIntCount.ToString () + ")");
								}
								if (CurTask.MaxDoubleCount > 0) {
										sztmp = StringFormat.Format (sztmp, CurTask.MaxDoubleCount.ToString ("0.0"));
										sztmp += ("(" + CurTask.DoubleCount.ToString ("0.0") + "%)");
								}

								Ret += (sztmp + "\n");
						}
				}

				if (null != TaskData.OtherProcessList) {
						for (int index = 0; index < TaskData.OtherProcessList.Count; index++) {
								CourseTaskProcess CurTask = TaskData.OtherProcessList [index];
								if (null == CurTask || 0 == CurTask.MessageId) {
										continue;
								}

								sztmp = _Loader.GetMessageTxt (CurTask.MessageId);
								if (CurTask.MaxIntCount > 0) {
										sztmp = StringFormat.Format (sztmp, CurTask.MaxIntCount);
										sztmp += ("(" + CurTask.IntCount.ToString () + "/" + CurTask.MaxIntCount.ToString () + ")");
								}
								if (CurTask.MaxDoubleCount > 0) {
										sztmp = StringFormat.Format (sztmp, CurTask.MaxDoubleCount.ToString ("0.0"));
										sztmp += ("(" + CurTask.DoubleCount.ToString ("0.0") + "%)");
								}

								Ret += (sztmp + "\n");
						}
				}

				return Ret;
		}

		//得到课程上面的特殊进度
		public string GetCourseCounterTarget (int courseId)
		{
				// Works like GetAwardTarget, but reads its entries from the course config. The
				// progress comes from GetCourseCounter, with CountType choosing the source and
				// CountID choosing the counter.
				if (null == _Loader) {
						return string.Empty;
				}

				BaseCourse bcourse = _Loader.GetBaseCourse (courseId);
				if (null == bcourse) {
						return string.Empty;
				}
				string Ret = string.Empty;
				string sztmp = string.Empty;
				if (null != bcourse.VCountGlobalGroup) {
						for (int i = 0; i < bcourse.VCountGlobalGroup.Count; i++) {
								CountGlobalGroup cgroup = bcourse.VCountGlobalGroup [i];
								if (null == cgroup || cgroup.MessageID == 0) {
										continue;
								}
								sztmp = _Loader.GetMessageTxt (cgroup.MessageID);
								if (cgroup.CountMax > 0) {
										// 获得进度
										int counterInt = GetCourseCounter (cgroup.CountType, cgroup.CountID);
										sztmp = StringFormat.Format (sztmp, cgroup.CountMax);
										sztmp += ("(" + counterInt.ToString () + "/" + cgroup.CountMax.ToString () + ")");
								}
								Ret += (sztmp + "\n");
						}
				}
				return Ret;
		}

		//Icon资源
		public void GetIconAssetName (NumberType eType, out string szIconAssetName, out string szTip)
		{
				// Both outputs start empty. A NumberType not in the switch leaves the icon empty,
				// and the tip is looked up for MESSAGE_ID.NONE. OpenAwardUI skips prizes whose
				// icon is empty.
				szIconAssetName = string.Empty;
				szTip = string.Empty;

				if (null == _Loader || null == _Loader.GetBaseCfg () || null == _Loader.GetBaseCfg ().IconCfg) {
						return;
				}

				MESSAGE_ID eMsgId = MESSAGE_ID.NONE;
				IconCfg cfg = _Loader.GetBaseCfg ().IconCfg;

				switch (eType) {
				case NumberType.COUPON:
						szIconAssetName = cfg.CheckIcon;
						eMsgId = MESSAGE_ID.COURSE_COUPON;
						break;
				case NumberType.IB:
						szIconAssetName = cfg.IBIcon;
						eMsgId = MESSAGE_ID.COURSE_IB;
						break;

				case NumberType.FREE_IB:
						szIconAssetName = cfg.FreeIBIcon;
						eMsgId = MESSAGE_ID.COURSE_FREEIB;
						break;

				case NumberType.EXP:
						szIconAssetName = cfg.ExpIcon;
						eMsgId = MESSAGE_ID.COURSE_EXP;
						break;

				case NumberType.POP:
						szIconAssetName = cfg.PopIcon;
						eMsgId = MESSAGE_ID.COURSE_POP;
						break;
				}

				szTip = _Loader.GetMessageTxt (eMsgId);
		}


		//打开课程内容详细
		public void OpenAwardUI (int iCourseId, ECourseAwardUIType eUIType)
		{
				// The panel is cleared first. If no course data is found, it stays empty.
				if ((null == _DynUI) || (_DynUI.CourseUI == null) || (null == _Loader)) {
						return;
				}

				_DynUI.CourseUI.ClearAwardTaskInfo ();

				bool bGiveUpCourse = false;
				BaseCourse BaseCourse = null;
				CourseTaskData CourseTaskData = null;

				// Current looks for an accepted course with this id and, failing that, a shelved
				// one.
				if (eUIType == ECourseAwardUIType.Current) {
						C_CourseTaskData tmp = GetCourse (iCourseId);
						if (null != tmp) {
								BaseCourse = _Loader.GetBaseCourse (iCourseId);
								CourseTaskData = tmp._Data;
						} else {
								BaseCourse = _Loader.GetBaseCourse (iCourseId);
								CourseTaskData = GetGiveupCourse (iCourseId);
								bGiveUpCourse = true;
						}
				} else {
						// Next uses the cached entry whose CurCourseId equals iCourseId and shows
						// that entry's NextCourseTaskData.
						SCNextCourseMsg tmp = GetNextCourseData (iCourseId);
						if (null != tmp) {
								BaseCourse = _Loader.GetBaseCourse (tmp.NextCourseTaskData.CourseId);
								CourseTaskData = tmp.NextCourseTaskData;
						}
				}

				if (null != BaseCourse && null != CourseTaskData) {

						string Target = GetAwardTarget (CourseTaskData);

						// The index runs across both prize lists, so number prizes take the first
						// slots and item prizes follow without gaps. Skipped prizes do not use up
						// an index.
						int iItemIndex = 0;

						if (null != CourseTaskData.NumberPrizeList) {
								for (int index = 0; index < CourseTaskData.NumberPrizeList.Count; index++) {
										NumberPrize TmpPrize = CourseTaskData.NumberPrizeList [index];

										if (null == TmpPrize) {
												continue;
										}
										string AwardAssetName = string.Empty;
										string AwardTip = string.Empty;

										GetIconAssetName (TmpPrize.Numbertype, out AwardAssetName, out AwardTip);

										if (string.IsNullOrEmpty (AwardAssetName)) {
												continue;
										}

										_DynUI.CourseUI.AddAwardItem (iItemIndex++, AwardTip, AwardAssetName, TmpPrize.Count);
								}
						}
						if (null != CourseTaskData.ItemPrizeList) {
								for (int index = 0; index < CourseTaskData.ItemPrizeList.Count; index++) {
										ItemPrize TmpPrize = CourseTaskData.ItemPrizeList [index];

										if (null == TmpPrize) {
												continue;
										}

										string szToolTip = string.Empty;
										EBagItemType eBagType = Item.GetBagType (TmpPrize.ItemId);

										// Only avatar and base-item prizes are shown. Any other
										// bag type is skipped.
										if (eBagType == EBagItemType.EBagItemType_BaseAvatar) {		//头像
												BaseAvatar tmpAvatar = _Loader.GetBaseAvatar (TmpPrize.ItemId);
												if (null != tmpAvatar) {
														szToolTip = tmpAvatar.szName;
												}
										} else if (eBagType == EBagItemType.EBagItemType_BaseItem) {
												BaseItem tmpItem = _Loader.GetBaseItem (TmpPrize.ItemId);
												if (null != tmpItem) {
														szToolTip = tmpItem.SzName;
												}
										} else {
												continue;
										}

										// ValidTimeType is cast straight to EShopBuyTime, so the
										// two must keep matching values.
										_DynUI.CourseUI.AddAwardItem (iItemIndex++, eBagType, TmpPrize.ItemId, szToolTip, TmpPrize.Count, (EShopBuyTime)TmpPrize.ValidTimeType);
								}
						}
						_DynUI.CourseUI.SetAwardInfo (BaseCourse.Title, BaseCourse.Detail, Target);
						_DynUI.CourseUI.RefreshAwardItemGrid ();

				}
		}
		
		
		
		private void RefreshCourseDataUI (int courseId, CourseTaskData Data, ECourseType eType, ECourseAwardUIType eUIType, int iPlayEffId)
		{
				// Updates only the slot that already shows Data.CourseId. If no slot shows it,
				// nothing visible changes.
				if ((null != _DynUI) && (_DynUI.CourseUI != null) && (null != _Loader)) {

						GUICourse.TaskInfo_UI taskInfoUI = _DynUI.CourseUI.GetTaskUIById (Data.CourseId);
						if (null != taskInfoUI) {
								string szTitle = string.Empty;
								BaseCourse course = _Loader.GetBaseCourse (Data.CourseId);
								if (null != course) {
										szTitle = course.Title;
								}
								taskInfoUI.Init (Data.CourseId, eType, Data.State, szTitle, false, eUIType);
								taskInfoUI.Visble (true);

								// The effect is attached to the slot's main object. Its lifetime
								// comes from the ini key course/accepttaskefftime, with 2.0 as the
								// default.
								if (iPlayEffId > 0 && _Loader.DefaultIniReader != null) {
										float fDelTime = _Loader.DefaultIniReader.GetFloat ("course", "accepttaskefftime", 2.0f);
										EffLoadParam loadParam = new EffLoadParam (fDelTime, true, taskInfoUI._MainObj.transform, Vector3.one, Vector3.zero);
										EffectTools.AutoPlayAndDel ((EFFECT_ID)iPlayEffId, loadParam);
								}
						}
				}
		}
		#endregion
		#endregion

		/*************************************************************************/
		//添加SC中的任务进度
		private void AddTask (CourseTaskData Data, int iPlayEffId)
		{
				// Courses with no config entry are ignored, because their type decides which entry
				// they fill.
				if (null == Data || null == _Loader) {
						return;
				}
				BaseCourse bCourse = _Loader.GetBaseCourse (Data.CourseId);
				if (null == bCourse) {
						return;
				}
		
				if (null == m_CourseDataLst) {
						m_CourseDataLst = new List<C_CourseTaskData>();
				}

				// A course of the same type replaces the stored data in place. Only a new type
				// adds an entry.
				C_CourseTaskData Course = GetCourse (bCourse.CourseType);
				if (null == Course) {
						Course = new C_CourseTaskData ();
						m_CourseDataLst.Add (Course);
				}
				Course._Data = Data;
				Course._eType = bCourse.CourseType;
				// Every add or update restarts the foretell deadline.
				RefreshTaskTickTime (Course);
				RefreshCourseDataUI (Data.CourseId, Data, Course._eType, ECourseAwardUIType.Current, iPlayEffId);
		}
		//删除任务
		public void DelTask (int iId)
		{
				// Finds the course by id. Entries without data are never removed here.
				C_CourseTaskData Course = GetCourse (iId);
				if (null == m_CourseDataLst || null == Course || null == Course._Data) {
						return;
				}

				m_CourseDataLst.Remove (Course);

				// Exchange courses also drive the compose UI, so removing one fires its refresh
				// event.
				if (Course._eType == ECourseType.EXCHANGE) {
						//专门通知一次兑换UI的刷新
						EventMgr.Instance.FireEvent (EEventType.Compose_UpdataAcceptCompose, null);
				}
		}
		private void AddNextTask (SCNextCourseMsg CourseData)
		{
				// Keeps the first entry for each CurCourseId and ignores duplicates.
				// Recv_QueryNextTask deletes the old entry first so that a newer reply takes its
				// place.
				if (null == m_NextCourseDataLst || null == CourseData) {
						return;
				}

				SCNextCourseMsg TmpData = GetNextCourseData (CourseData.CurCourseId);

				if (null == TmpData) {
						m_NextCourseDataLst.Add (CourseData);
				}
		}

		private void DelNextTask (int iCourseId)
		{
				if (null == m_NextCourseDataLst) {
						return;
				}

				SCNextCourseMsg TmpData = GetNextCourseData (iCourseId);

				if (null != TmpData) {
						m_NextCourseDataLst.Remove (TmpData);
				}
		}

		public void RefreshTaskTickTime (C_CourseTaskData TaskData)
		{
				// ForetellCycle is in minutes. For example, 3 gives a 180-second deadline measured
				// from now. A course with Foretell 0 keeps whatever times it had.
				if (null == TaskData || null == TaskData._Data) {
						return;
				}

				BaseCourse course = _Loader.GetBaseCourse (TaskData._Data.CourseId);
				if (null == course || course.Foretell == 0) {
						return;
				}

				TaskData._fTickTime = 60.0f * course.ForetellCycle;
				TaskData._fTickEndTime = TaskData._fTickTime + Time.realtimeSinceStartup;
		}

		/// <summary>
		/// Zeroing both fields makes TickTask skip this course until RefreshTaskTickTime runs
		/// again.
		/// </summary>
		public void EndTaskTickTime (C_CourseTaskData TaskData)
		{
				if (null == TaskData) {
						return;
				}

				TaskData._fTickTime = 0;
				TaskData._fTickEndTime = 0;
		}

		#region 放弃任务回调
		public void GiveupCallback (bool bOK, System.Object param)
		{
				// param is the boxed course id from the confirm box. A cancel does nothing, and a
				// boxed value other than int throws when unboxed.
				if (null == param) {
						return;
				}
				if (bOK) {
						int id = (int)param;
						Send_GiveupTask (id);
				}
		}
		#endregion

		#region 激活任务回调
		public void ActiveCallback (bool bOK, System.Object param)
		{
				// Same contract as GiveupCallback, but confirming sends the activate request.
				if (null == param) {
						return;
				}
				if (bOK) {
						int id = (int)param;
						Send_ActiveTask (id);
				}
		}
		#endregion

		#region 更新任务回调
		public void RefreshCallback (bool bOK, System.Object param)
		{
				// Same contract again; confirming asks the server to refresh this daily course.
				if (null == param) {
						return;
				}
				if (bOK) {
						int id = (int)param;
						Send_RefreshDailyTask (id);
				}
		}
		#endregion
    
		public C_CourseTaskData GetCourse (ECourseType eType)
		{
				// NONE, MAX and values outside that range return null. Otherwise the first entry
				// of that type in list order is returned.
				if (null == m_CourseDataLst || eType <= ECourseType.NONE || eType >= ECourseType.MAX) {
						return null;
				}
				for (int index = 0; index < m_CourseDataLst.Count; index++) {
						if (null == m_CourseDataLst [index]) {
								continue;
						}

						if (m_CourseDataLst [index]._eType == eType) {
								return m_CourseDataLst [index];
						}
				}

				return null;
		}

		/// <summary>
		/// Entries without data are skipped, so a placeholder entry is never matched by id.
		/// </summary>
		public C_CourseTaskData GetCourse (int iId)
		{
				if (null == m_CourseDataLst) {
						return null;
				}
				for (int i = 0; i < m_CourseDataLst.Count; i++) {
						if (null == m_CourseDataLst [i] || null == m_CourseDataLst [i]._Data) {
								continue;
						}

						if (m_CourseDataLst [i]._Data.CourseId == iId) {
								return m_CourseDataLst [i];
						}
				}
				return null;
		}

		public CourseTaskData GetGiveupCourse (int iId)
		{
				// Stays null until a sync reply has supplied the shelved list.
				if (null == m_GiveupTaskLst) {
						return null;
				}
				for (int i = 0; i < m_GiveupTaskLst.Count; i++) {
						if (null == m_GiveupTaskLst [i]) {
								continue;
						}

						if (m_GiveupTaskLst [i].CourseId == iId) {
								return m_GiveupTaskLst [i];
						}
				}
				return null;
		}

		/// <summary>
		/// The course panel's chosen constellation; setting it here does not create or close any
		/// UI.
		/// </summary>
		public Constellation EConstellation {
				get { return m_eConstellation; }
				set { m_eConstellation = value; }
		}


        

		/// <summary>
		/// Number prizes are added up per NumberType in an array indexed by the enum's integer
		/// value. Each nonzero total prints the message at COURSE_COUPON plus that index, followed
		/// by the total, so these messages must follow NumberType's order. For example, two prizes
		/// of the type at index 1 with counts 50 and 30 give one line with that text and 80.
		/// </summary>
		public string FormatAwardString (List<NumberPrize> listNumber, List<ItemPrize> listItem)
		{
				if (null == _Loader)
						return string.Empty;

				StringBuilder sb = new StringBuilder ();

				string szFreeDiamond = _Loader.GetMessageTxt (MESSAGE_ID.GAME_FREEDIAMOND);
				string szCheck = _Loader.GetMessageTxt (MESSAGE_ID.Game_Card);

				int iNumberCount = System.Enum.GetValues (typeof(NumberType)).Length;
				int[] numberCount_arr = new int[iNumberCount];

				if (null != listNumber) {
						foreach (NumberPrize prize in listNumber) {
								if (prize == null)
										continue;
								numberCount_arr [(int)prize.Numbertype] += prize.Count;
						}
						for (int i = 0; i < iNumberCount; i++) {
								if (numberCount_arr [i] > 0) {
										if (sb.Length > 0) {
												sb.Append ("\n");
										}
										int iMsgId = (int)MESSAGE_ID.COURSE_COUPON + i;
										sb.Append (_Loader.GetMessageTxt (iMsgId));
										sb.Append (numberCount_arr [i]);
								}
						}
				}

				if (null != listItem) {

						// Items whose real item cannot be found are left out. The others read as
						// the item name, "x", and the count. Lines are joined with "\n", with no
						// trailing newline.
						for (int i = 0; i < listItem.Count; i++) {
								ItemPrize prize = listItem [i];
								object obj = Item.GetRealItem (prize.ItemId);
								if (null == obj)
										continue;

								if (sb.Length > 0) {
										sb.Append ("\n");
								}
								sb.Append (Item.GetItemName (obj) + "x" + prize.Count.ToString ());
						}
				}

				return sb.ToString ();
		}
    
		/// <summary>
		/// Counts the accepted courses whose state is Complete. Entries without data are not
		/// counted.
		/// </summary>
		public int GetCompleteTaskCount ()
		{
				if (null == m_CourseDataLst) {
						return 0;
				}

				int iRet = 0;
				for (int i = 0; i < m_CourseDataLst.Count; i++) {
						if (null == m_CourseDataLst [i] || null == m_CourseDataLst [i]._Data) {
								continue;
						}
						if (m_CourseDataLst [i]._Data.State != CourseTaskState.Complete) {
								continue;
						}
						iRet++;
				}
				return iRet;
		}

		/// <summary>
		/// Looks up by the course that comes before the preview, not by the previewed course's own
		/// id.
		/// </summary>
		public SCNextCourseMsg GetNextCourseData (int iCurrCourseId)
		{
				if (null == m_NextCourseDataLst) {
						return null;
				}

				for (int i = 0; i < m_NextCourseDataLst.Count; i++) {
						if (null == m_NextCourseDataLst [i]) {
								continue;
						}

						if (m_NextCourseDataLst [i].CurCourseId == iCurrCourseId) {
								return m_NextCourseDataLst [i];
						}
				}
				return null;
		}

		/// <summary>
		/// Stored here for other code. Nothing in this class reads either value.
		/// </summary>
		public int ActiveEffUniqueId {
				get { return m_iAcitveEffUniqueIdLst; }
				set { m_iAcitveEffUniqueIdLst = value; }
		}

		public int CompleteEffUniqueId {
				get { return m_iCompleteEffUniqueIdLst; }
				set { m_iCompleteEffUniqueIdLst = value; }
		}

		public void SetConsObj (GameObject Obj)
		{
				m_ObjConstellationUI = Obj;
		}

		public GameObject GetConsObj ()
		{
				return m_ObjConstellationUI;
		}

		/// <summary>
		/// Does nothing if no constellation object has been set.
		/// </summary>
		public void SetConsObjVisible (bool bVisible)
		{
				if (m_ObjConstellationUI != null) {
						m_ObjConstellationUI.SetActive (bVisible);
				}
		}

    
		//接收SC的任务
		public void Recv_AcceptTask (SCAcceptCourseTaskMsg MsgData)
		{
				// The configured Enablebloom value is passed to AddTask as the effect id, and 0
				// means no effect is played.
				if (null == MsgData || null == MsgData.AcceptCourse || null == _Loader) {
						return;
				}

				int fLightTime = 0;
				if (null != _Loader && null != _Loader.GetClientCfg() && null!=_Loader.GetClientCfg().ClientCourseEffect)	{
					fLightTime = _Loader.GetClientCfg().ClientCourseEffect.Enablebloom;
				}

				AddTask (MsgData.AcceptCourse, fLightTime);

				// Both events fire before the panel is rebuilt.
				EventMgr.Instance.FireEvent (EEventType.Compose_UpdataAcceptCompose, null);

				EventMgr.Instance.FireEvent (EEventType.Course_Accept, MsgData);

				InitCourseUI ();

				//补充一个小的逻辑
				//如果连续点击完成两个课程，那么在Provide Course的时候，会有一个prompt的ui

				//如果在点完成课程之后需要接受新课程的话，就要等到接受新课程的时候再刷新界面
				BaseCourse _Course = _Loader.GetBaseCourse (MsgData.AcceptCourse.CourseId);

				// The follow-up below runs only for a main course accepted right after a
				// completion, when CompleteCourseId is nonzero.
				if (null != _Course && _Course.CourseType == ECourseType.MAIN) {

						// For example, after completing 100 the value is 101, and accepting 101
						// keeps it at 101. If 102 and 103 follow in the chain,
						// CompleteNextCourseId becomes 103 and the preview keyed by 102 is
						// checked. If only 102 follows, it becomes 102 and the preview keyed by
						// 101 is checked. If nothing follows, the tween plays at once.
						if (CompleteCourseId != 0) {
								CompleteCourseId = MsgData.AcceptCourse.CourseId;
								BaseCourse _NextCourse = null;
								BaseCourse _NextNextCourse = null;
								//首先查找下一个课程
								_NextCourse = _Loader.GetBaseCourseNext (CompleteCourseId);
				
								if (null != _NextCourse) {
										//然后查找下一个课程的下一个课程
										_NextNextCourse = _Loader.GetBaseCourseNext (_NextCourse.CourseID);
								}

								SCNextCourseMsg _NextNextData = null;

								if (null != _NextNextCourse) {
										//下一个课程的下一个课程，如果在SC数据内，说明只有一个待接取的下一课程
										_NextNextData = GetNextCourseData (_NextCourse.CourseID);
										CompleteNextCourseId = _NextNextCourse.CourseID;
								} else if (null != _NextCourse) {
										//如果下一课程的下一个课程找不到，则可能没有，或者只有一个课程
										_NextNextData = GetNextCourseData (CompleteCourseId);
										CompleteNextCourseId = _NextCourse.CourseID;     
								} else {
										EventMgr.Instance.FireEvent (EEventType.Course_CompleteTween, null);
										CompleteNextCourseId = 0;
								}

								// A cached preview is replayed through Recv_QueryNextTask, which
								// matches CompleteNextCourseId and plays the tween. Otherwise the
								// server is asked, and its reply later takes the same path.
								if (null != _NextNextData && null != _NextNextData.NextCourseTaskData) {
										//只有一个待接取下一课程，则刷新下一课程待接取
										Recv_QueryNextTask (_NextNextData);
								} else {
										//查看背后是否还有课程
										TryQueryNextTask ();
								}
						} 
				}
		}

		//发送更新课程进度
		public void Send_UpdateTaskData ()
		{
			// Each request here is first passed through CommonHeader.CheckSendMsg with its own key
			// and 2.0f. When that returns false, nothing is sent.
			if (!CommonHeader.CheckSendMsg (228, 2.0f))
			{
				return;
			}

				if (null == _NetWork || !_NetWork.IsConnected ()) {
						return;
				}

				CSSyncCourseTaskProcessMsg MsgData = new CSSyncCourseTaskProcessMsg ();
				_NetWork.StartSendMsg (MsgData);
		}
		//接收课程进度
		public void Recv_UpdateTaskData (SCSyncCourseTaskProcessMsg MsgData)
		{
				if (null == MsgData) {
						return;
				}
				// The __isset flags tell an absent field from one that is present but null. A
				// present null list clears every course, and an absent one leaves them as they
				// are. Adding never removes courses of types missing from the list.
				if (MsgData.__isset.courseTaskList) {
						if (null != MsgData.CourseTaskList) {
								for (int index = 0; index < MsgData.CourseTaskList.Count; index++) {
										AddTask (MsgData.CourseTaskList [index], 0);
								}
						} else if (null != m_CourseDataLst) {
								m_CourseDataLst.Clear ();
						}
				}

				if (MsgData.__isset.shelveCourseIdList) {
						// The message's list is assigned as it is, replacing the previous shelved
						// list.
						m_GiveupTaskLst = MsgData.ShelveCourseIdList;
				}

				EventMgr.Instance.FireEvent (EEventType.Compose_UpdataAcceptCompose, null);

				EventMgr.Instance.FireEvent (EEventType.Course_UpdateCourseProcess, null);

				InitCourseUI ();
		}

		//“完成任务”请求
		public void Send_CompleteTask (int iCourseId)
		{
			if (!CommonHeader.CheckSendMsg (183, 2.0f))
			{
				return;
			}
			if (null == _NetWork || !_NetWork.IsConnected ())
			{
				return;
			}
			CSCompleteCourseTaskMsg MsgData = new CSCompleteCourseTaskMsg ();
				MsgData.CourseId = iCourseId;
				_NetWork.StartSendMsg (MsgData);
		}
		//“完成任务结果”应答
		public void Recv_CompleteTask (SCCompleteCourseTaskResultMsg MsgData)
		{
				if (null == MsgData) {
						return;
				}
				// The event fires before the result is checked, so listeners also see failed
				// completions.
				EventMgr.Instance.FireEvent (EEventType.Course_Complete, MsgData);
				
				MESSAGE_ID eMsgId = MESSAGE_ID.NONE;
				if (MsgData.Result) {
						DelTask (MsgData.CourseId);

						if (null != _Loader) {
								// Reset first, so that a completion with no following course
								// leaves 0 and Recv_AcceptTask's follow-up does not run.
								CompleteCourseId = 0;

								//首先查找下一个课程
								BaseCourse tmp = _Loader.GetBaseCourseNext (MsgData.CourseId);

								if (null != tmp) {
										CompleteCourseId = tmp.CourseID;
								} else {
										EventMgr.Instance.FireEvent (EEventType.Course_CompleteTween, null);
								}
						}

						eMsgId = MESSAGE_ID.COURSE_GETAWARD_SUCC;
				} else {
						eMsgId = MESSAGE_ID.COURSE_GETAWARD_FAILD;
				}

				MessageBox.Instance.CreateTipIdBox (eMsgId, 2f);
		}
		//“刷新每日任务”请求
		public void Send_RefreshDailyTask (int iCourseId)
		{
			if (!CommonHeader.CheckSendMsg (222, 2.0f))
			{
				return;
			}
				if (null == _NetWork || !_NetWork.IsConnected ()) {
						return;
				}
				CSRefreshDailyCourseTaskMsg MsgData = new CSRefreshDailyCourseTaskMsg ();
				MsgData.CourseId = iCourseId;
				_NetWork.StartSendMsg (MsgData);
		}
		//接收刷新结果
		public void Recv_RefreshDailyTask (SCRefreshDailyCourseTaskResultMsg MsgData)
		{
				if (null == MsgData) {
						return;
				}

				MESSAGE_ID eMsgId = MESSAGE_ID.NONE;
				if (MsgData.Result) {
						eMsgId = MESSAGE_ID.COURSE_TASK_REFRESH_SUCC;

						// Only the old entry is removed here. A new course reaches the list only
						// through AddTask, from an accept or sync reply.
						DelTask (MsgData.OldCourseId);

						InitCourseUI ();
				} else {
						eMsgId = MESSAGE_ID.COURSE_TASK_REFRESH_FAILD;
				}
				MessageBox.Instance.CreateTipIdBox (eMsgId, 2f);
		}

		//搁置任务
		public void Send_GiveupTask (int iCourseId)
		{
			if (!CommonHeader.CheckSendMsg (227, 2.0f))
			{
				return;
			}
				if (null == _NetWork || !_NetWork.IsConnected ()) {
						return;
				}
				CSShelveCourseTaskMsg MsgData = new CSShelveCourseTaskMsg ();
				MsgData.CourseId = iCourseId;
				_NetWork.StartSendMsg (MsgData);
		}
		//搁置任务回应
		public void Recv_GiveupTask (SCShelveCourseTaskResultMsg MsgData)
		{
				if (null == MsgData) {
						return;
				}
				// As with completion, listeners get the event whatever the result.
				EventMgr.Instance.FireEvent (EEventType.Course_GiveUp, MsgData);

				MESSAGE_ID eMsgId = MESSAGE_ID.NONE;
				if (MsgData.Result) {
						eMsgId = MESSAGE_ID.COURSE_TASK_GIVEUP_SUCC;
						//成功删除任务
						DelTask (MsgData.CourseId);
						// The shelved list is not changed here. It changes only when a sync reply
						// carries shelveCourseIdList.
						InitCourseUI ();
				} else {
						eMsgId = MESSAGE_ID.COURSE_TASK_GIVEUP_FAILD;
				}
				MessageBox.Instance.CreateTipIdBox (eMsgId, 2f);
		}

		//激活任务
		public void Send_ActiveTask (int iCourseId)
		{
			if (!CommonHeader.CheckSendMsg (230, 2.0f))
			{
				return;
			}
				if (null == _NetWork || !_NetWork.IsConnected ()) {
						return;
				}
				CSActiveCourseTaskMsg MsgData = new CSActiveCourseTaskMsg ();
				MsgData.CourseId = iCourseId;
				_NetWork.StartSendMsg (MsgData);
		}
		//激活任务回应
		public void Recv_ActiveTask (SCActiveCourseTaskResultMsg MsgData)
		{
				if (null == MsgData) {
						return;
				}
				EventMgr.Instance.FireEvent (EEventType.Course_Active, MsgData);
				MESSAGE_ID eMsgId = MESSAGE_ID.NONE;
				// After activation the panel is rebuilt, and previews are requested for any next
				// courses not yet cached.
				if (MsgData.Result) {
						eMsgId = MESSAGE_ID.COURSE_TASK_ACTIVE_SUCC;
						InitCourseUI ();
						//查看背后两个课程是否存在
						TryQueryNextTask ();
				} else {
						eMsgId = MESSAGE_ID.COURSE_TASK_ACTIVE_FAILD;
				}
				MessageBox.Instance.CreateTipIdBox (eMsgId, 2f);
		}

		//发送查询下一个任务请求
		public void Send_QueryNextTask (int iCourseId)
		{
				// Unlike the other requests, this one has no CheckSendMsg gate, so
				// TryQueryNextTwoCourse may send two in a row.
				if (null == _NetWork || !_NetWork.IsConnected ()) {
						return;
				}
				CSQueryNextCourseMsg MsgData = new CSQueryNextCourseMsg ();
				MsgData.CurCourseId = iCourseId;
				_NetWork.StartSendMsg (MsgData);
		}
		//接收下一个任务SC
		public void Recv_QueryNextTask (SCNextCourseMsg MsgData)
		{
				// Replies without preview data are ignored and never cached.
				if (null == MsgData || null == MsgData.NextCourseTaskData) {
						return;
				}
				// Deleting first lets AddNextTask store this reply in place of any older preview
				// for the same course.
				DelNextTask (MsgData.CurCourseId);
				AddNextTask (MsgData);
				int efftime = 0;
				if (null != _Loader && null != _Loader.GetClientCfg() && null!=_Loader.GetClientCfg().ClientCourseEffect)
				{
					efftime = _Loader.GetClientCfg().ClientCourseEffect.Enablebloom;
				}
				// The preview that completes a pending completion plays the tween. Any other
				// preview just updates its slot if one shows it.
				if (CompleteNextCourseId == MsgData.NextCourseTaskData.CourseId) {
						OnRecvNextTaskAndTween ();
				} else {
						RefreshCourseDataUI (MsgData.CurCourseId, MsgData.NextCourseTaskData, ECourseType.MAIN, ECourseAwardUIType.Next, efftime);
				}
		}

		private void OnRecvNextTaskAndTween ()
		{
				// Clearing the selection lets InitCourseUI select the current main course again.
				// The tween event follows the rebuild.
				GUICourse.CurrSelectCourseId = 0;
				InitCourseUI ();

				EventMgr.Instance.FireEvent (EEventType.Course_CompleteTween, null);

				CompleteNextCourseId = 0;
		}

    #region 课程专用进度计数

		public delegate int CounterDelegate (int index);

		List<CounterDelegate> listFunc;

		/// <summary>
		/// CountType is used as a position in this table. For example, type 2 calls
		/// ControlPlayer.Get32BitCounter with the index, and type 6 holds null and gives 0. The
		/// table is built on the first call, so GuildLogicMain.Instance is bound as it is at that
		/// moment.
		/// </summary>
		int GetCourseCounter (int type, int index)
		{
				if (null == listFunc) {
						listFunc = new List<CounterDelegate> (); 
						listFunc.Add (ControlPlayer.Get8BitCounterInt);
						listFunc.Add (ControlPlayer.Get16BitCounterInt);
						listFunc.Add (ControlPlayer.Get32BitCounter);
						listFunc.Add (ControlPlayer.GetDayLoop32Counter);
						listFunc.Add (ControlPlayer.GetDayLoop16CounterInt);
						listFunc.Add (ControlPlayer.GetDayLoop8CounterInt);
						listFunc.Add (null);		//SongWinCount
						listFunc.Add (GuildLogicMain.Instance.GetDayLoop8CounterInt);
						listFunc.Add (GuildLogicMain.Instance.GetDayLoop16CounterInt);
						listFunc.Add (GuildLogicMain.Instance.GetDayLoop32Counter);
						listFunc.Add (GuildLogicMain.Instance.Get32Counter);
				}
				    
            
				// Negative types or types past the table's end give 0 instead of throwing.
				if (null == listFunc || type < 0 || type >= listFunc.Count) {
						return 0;
				}
				CounterDelegate dele = listFunc [type];

				if (null == dele) {
						return 0;
				}
				return dele (index);
		    
		}
    #endregion
}
