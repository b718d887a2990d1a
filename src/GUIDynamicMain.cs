/*
 * Builds the on-screen pieces used during play. On init it finds the score, combo and info widgets
 * in this UI, and instantiates a common asset as a hidden set of templates. It also indexes the
 * asset's Model children by name. The GetDyn* factory methods clone a template and attach a clone
 * of a named model under a background child, picking the model by the index appended to its name.
 * The remaining methods animate the widgets found at init. OnInitMainUI must run before the
 * factories are used, and OnDestroyUI destroys the template root and drops every reference.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIDynamicMain : GUIBase
{
	/// <summary>
	/// Each Dyn*Info keeps a template GameObject found in the instantiated common asset, plus any
	/// components of it that the factories read or rename.
	/// </summary>
	public class DynPointInfo
	{
		public GameObject MainObj;
	}

	public class DynSliderInfo
	{
		public GameObject MainObj;
	}

	public class DynHoldInfo
	{
		public GameObject MainObj;
		/// <summary>
		/// Foreground fill sprite of the hold template, found at init; GetDynHold only uses its
		/// presence as a gate and renames the clone's own foreground instead.
		/// </summary>
		public UIFilledSprite HoldFG;
	}

	public class DynLongSliderBtnInfo
	{
		public GameObject MainObj;
		/// <summary>
		/// Sprite names on this template component are overwritten before each clone, so a clone
		/// carries whichever index was requested last.
		/// </summary>
		public UISlicedSprite Background;
	}

	public class DynLongSliderNoteInfo
	{
		public GameObject MainObj;
		public UISlicedSprite Background;
		public UISprite Slider;
	}

	public class DynConsecutiveHitsInfo
	{
		public GameObject MainObj;
	}

	public class DynBtnScaleInfo
	{
		public GameObject MainObj;
	}

	private GameObject m_DynComboLabel;
	private GameObject m_DynCombo;
	private UISprite m_DynComboSprite;
	/// <summary>
	/// Holds the UIAtlas components found on the combo sprite object; SetComboType indexes into
	/// this array.
	/// </summary>
	private UIAtlas[] m_DynComboAtlas;
	private GameObject m_ComboShow;
	/// <summary>
	/// ComboSprite0 to ComboSprite2 under Word/Combo; SetComboShowSprite keeps at most one of them
	/// active.
	/// </summary>
	private GameObject[] m_ComboShowSprite;
	private UISlider m_EnergyBarSlider;
	private UIFilledSprite m_EnergyBarForeSprite;
	private TweenColor m_EnergyBarForeTColor;
	private DynPointInfo m_Point;
	private DynSliderInfo m_Slider;
	private DynHoldInfo m_Hold;
	private DynBtnScaleInfo m_PointScale;
	private DynBtnScaleInfo m_HoldScale;
	private DynLongSliderBtnInfo m_LongSliderBtn;
	private DynLongSliderNoteInfo m_LongSliderNote;
	private DynConsecutiveHitsInfo m_ConsecutiveHits;
	private GameObject m_SpinDJ;
	private GameObject m_SpinDJLScore;
	private GameObject m_SpinDJRScore;
	private GameObject m_LinkLine;
	private GameObject m_LongSliderTouch;
	private GameObject m_FeedGood;
	private GameObject m_FeedGreat;
	private GameObject m_FeedPerfect;
	private GameObject m_FeedMiss;
	private GameObject m_FeedPerfectCombo;
	private GameObject m_FeedMasterPerfect;
	private GameObject m_FeedMasterPerfectCombo;
	private UIFont[] m_UIFont;
	private GameObject m_DynamicIconObj;
	private GameObject m_MainInfoUI;
	/// <summary>
	/// Local position of MainInfo captured at init; MoveMainInfo always tweens relative to this
	/// saved value, never the current position.
	/// </summary>
	private Vector3 m_OldMainInfoPos;
	/// <summary>
	/// Maps each child name under the asset's Model node to that template model; the first child
	/// with a given name wins. The map is cleared on init but not on destroy.
	/// </summary>
	private Dictionary<string, GameObject> m_ModelHash = new Dictionary<string, GameObject>();
	public UILabel m_socre;
	public UILabel m_CameraId;

	public override void OnInitMainUI(AssetBundle AssetData)
	{
		// Cleared first so that entries from a previous init, which point at objects destroyed by
		// OnDestroyUI, cannot be cloned.
		m_ModelHash.Clear();
		PlayWait.Instance.Destroy();
		PublicUIMgr.Instance.ShowChatWidget = false;
		GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = true;

		MusicPlayerMgr.Instance.Destory();

		if (null != m_UIObject)
		{
			m_socre = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Socre");
			// Widgets are found by an absolute path built from UIHierarchyPath and the UI object's
			// name. A renamed node leaves its field null, and the later null checks skip it.
			m_MainInfoUI = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/MainInfo");
			if (null != m_MainInfoUI)
			{
				m_OldMainInfoPos = m_MainInfoUI.transform.localPosition;
			}

			m_DynComboLabel = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/MainInfo/ComboLabel");
			m_DynCombo = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/MainInfo/ComboSprite");
			// Starts with three empty slots, replaced by however many UIAtlas components the combo
			// object actually carries when it is found.
			m_DynComboAtlas = new UIAtlas[3];
			if (null != m_DynCombo)
			{
				m_DynComboSprite = m_DynCombo.GetComponent<UISprite>();
				m_DynComboAtlas = m_DynCombo.GetComponents<UIAtlas>();
			}

			GameObject temp = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/MainInfo/CameraId");
			if (null != temp)
			{
				temp.SetActive(false);
			}

			m_ComboShowSprite = new GameObject[3];
			// Finds ComboSprite0, ComboSprite1 and ComboSprite2 in turn and starts each hidden.
			for (int count = 0; count < 3; count++)
			{
				m_ComboShowSprite[count] = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/Word/Combo/ComboSprite" + count.ToString());
				if (null != m_ComboShowSprite[count])
				{
					m_ComboShowSprite[count].gameObject.SetActive(false);
				}
			}

			m_ComboShow = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/Word/Combo");
			if (null != m_ComboShow)
			{
				m_ComboShow.SetActive(false);
			}
		}

		AssetBundle asset = null;
		// Only the first common UI name is used as the template asset; with none listed, no
		// templates exist and every factory returns null.
		if (m_UITableData != null && m_UITableData.M_szCommonUIName != null &&
			m_UITableData.M_szCommonUIName.Count > 0)
		{
			asset = m_UIAssetManager.GetAsset(m_UITableData.M_szCommonUIName[0]);
		}

		if (null != asset)
		{
			// The instantiated root acts as a template container. It is deactivated at the end so
			// none of its children render, and clones are taken from the children.
			m_DynamicIconObj = Instantiate(asset.mainAsset) as GameObject;

			if (null != m_DynamicIconObj)
			{
				GameObject onlyChild = null;
				m_Point = new DynPointInfo();
				// A missing template path leaves MainObj null, and the matching factory then
				// returns null instead of cloning.
				m_Point.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_Point");

				m_Slider = new DynSliderInfo();
				m_Slider.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_Slider");

				m_Hold = new DynHoldInfo();
				m_Hold.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_Hold");
				if (null != m_Hold.MainObj)
				{
					onlyChild = GetChildObject(m_Hold.MainObj.transform, "HoldScalePanle/Foreground");
					if (null != onlyChild)
					{
						m_Hold.HoldFG = onlyChild.GetComponent<UIFilledSprite>();
					}
				}

				m_PointScale = new DynBtnScaleInfo();
				m_PointScale.MainObj = GetChildObject(m_DynamicIconObj.transform, "TouchEx/ScalePanel");

				m_HoldScale = new DynBtnScaleInfo();
				m_HoldScale.MainObj = GetChildObject(m_DynamicIconObj.transform, "TouchEx/HoldScalePanel");

				m_LongSliderBtn = new DynLongSliderBtnInfo();
				m_LongSliderBtn.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_LongSliderBtn");
				if (null != m_LongSliderBtn.MainObj)
				{
					onlyChild = GetChildObject(m_LongSliderBtn.MainObj.transform, "SliderBtn/Background");
					if (null != onlyChild)
					{
						m_LongSliderBtn.Background = onlyChild.GetComponent<UISlicedSprite>();
					}
				}

				m_LongSliderNote = new DynLongSliderNoteInfo();
				m_LongSliderNote.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_LongSliderNote");
				if (null != m_LongSliderNote.MainObj)
				{
					onlyChild = GetChildObject(m_LongSliderNote.MainObj.transform, "Background");
					if (null != onlyChild)
					{
						m_LongSliderNote.Background = onlyChild.GetComponent<UISlicedSprite>();
					}

					onlyChild = GetChildObject(m_LongSliderNote.MainObj.transform, "Slider");
					if (null != onlyChild)
					{
						m_LongSliderNote.Slider = onlyChild.GetComponent<UISprite>();
					}
				}

				m_ConsecutiveHits = new DynConsecutiveHitsInfo();
				m_ConsecutiveHits.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_ConsecutiveHits");

				m_SpinDJ = GetChildObject(m_DynamicIconObj.transform, "Input_Spin");
				m_SpinDJLScore = GetChildObject(m_DynamicIconObj.transform, "TouchEx/LScorePanel");
				m_SpinDJRScore = GetChildObject(m_DynamicIconObj.transform, "TouchEx/RScorePanel");
				m_LinkLine = GetChildObject(m_DynamicIconObj.transform, "TouchEx/LinkLinePanel");
				m_LongSliderTouch = GetChildObject(m_DynamicIconObj.transform, "TouchEx/LongSliderTouch");
				// Fonts come from UIFont components on the template root itself; GetDynBtnFont
				// indexes this array in component order.
				m_UIFont = m_DynamicIconObj.GetComponents<UIFont>();

				GameObject feedBackObj = GetChildObject(m_DynamicIconObj.transform, "Feedback");
				if (null != feedBackObj)
				{
					m_FeedGood = GetChildObject(feedBackObj.transform, "FeedGoodPanel");
					m_FeedGreat = GetChildObject(feedBackObj.transform, "FeedGreatPanel");
					m_FeedPerfect = GetChildObject(feedBackObj.transform, "FeedPerfectPanel");
					m_FeedMiss = GetChildObject(feedBackObj.transform, "FeedMissPanel");
					m_FeedPerfectCombo = GetChildObject(feedBackObj.transform, "FeedPerfectComboPanel");
					m_FeedMasterPerfect = GetChildObject(feedBackObj.transform, "FeedMasterPerfectPanel");
					m_FeedMasterPerfectCombo = GetChildObject(feedBackObj.transform, "FeedMasterPerfectComboPanel");
				}

				GameObject modelObj = GetChildObject(m_DynamicIconObj.transform, "Model");
				if (null != modelObj && modelObj.transform.childCount > 0)
				{
					int childCount = modelObj.transform.childCount;
					for (int count = 0; count < childCount; count++)
					{
						Transform childTransform = modelObj.transform.GetChild(count);
						if (null != childTransform && null != childTransform.gameObject && childTransform.gameObject.name != null)
						{
							string strName = childTransform.gameObject.name;
							// When names repeat, the later children are skipped, so the first one
							// found is the one cloned.
							if (!m_ModelHash.ContainsKey(strName))
							{
								m_ModelHash.Add(strName, childTransform.gameObject);
							}
						}
					}
				}

				m_DynamicIconObj.SetActive(false);
			}
		}

		// Called last, after every template and model lookup has completed.
		if (null != m_MusicDemoMain)
		{
			m_MusicDemoMain.InitPlayingMainUI();
		}
	}

	public override void OnDestroyUI()
	{
		// Reverses the global changes made by OnInitMainUI, turning multi-touch off and the chat
		// widget back on; the system info is also re-shown.
		GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
		PublicUIMgr.Instance.ShowChatWidget = true;
		PublicUIMgr.Instance.ShowSysInfo = true;

		m_DynComboLabel = null;
		m_DynCombo = null;
		m_DynComboSprite = null;
		m_EnergyBarForeSprite = null;
		m_EnergyBarForeTColor = null;
		m_EnergyBarSlider = null;
		m_SpinDJ = null;
		m_SpinDJLScore = null;
		m_SpinDJRScore = null;
		m_LinkLine = null;
		m_LongSliderTouch = null;
		m_FeedGood = null;
		m_FeedGreat = null;
		m_FeedPerfect = null;
		m_FeedPerfectCombo = null;
		m_FeedMiss = null;
		m_FeedMasterPerfect = null;
		m_FeedMasterPerfectCombo = null;
		m_ComboShow = null;
		m_MainInfoUI = null;
		// Array slots are nulled but the arrays are kept, so the index getters then return null
		// instead of stale references.
		if (null != m_UIFont)
		{
			for (int count = 0; count < m_UIFont.Length; count++)
			{
				m_UIFont[count] = null;
			}
		}
		if (null != m_DynComboAtlas)
		{
			for (int count = 0; count < m_DynComboAtlas.Length; count++)
			{
				m_DynComboAtlas[count] = null;
			}
		}
		if (null != m_ComboShowSprite)
		{
			for (int count = 0; count < m_ComboShowSprite.Length; count++)
			{
				m_ComboShowSprite[count] = null;
			}
		}
		m_Point = null;
		m_Slider = null;
		m_PointScale = null;
		m_Hold = null;
		m_HoldScale = null;
		m_LongSliderBtn = null;
		m_LongSliderNote = null;
		m_ConsecutiveHits = null;
		if (null != m_DynamicIconObj)
		{
			// Destroying the root also destroys its template and Model children, so the
			// m_ModelHash entries refer to destroyed objects until the next init clears them.
			Object.Destroy(m_DynamicIconObj);
		}
		m_DynamicIconObj = null;
	}

	public override void OnFocus(object obj)
	{

	}

	public GameObject GetDynComboLabel()
	{
		return m_DynComboLabel;
	}

	public GameObject GetDynCombo()
	{
		return m_DynCombo;
	}

	public UISlider DynEnergyBar
	{
		get { return m_EnergyBarSlider; }
	}

	public GameObject GetDynDJ()
	{
		return m_SpinDJ;
	}

	public GameObject GetDynLinkLine()
	{
		return m_LinkLine;
	}

	/// <summary>
	/// The index must fall within the fonts found at init; anything else gives null.
	/// </summary>
	public UIFont GetDynBtnFont(int iIndex)
	{
		if(iIndex >= 0 && iIndex < m_UIFont.Length)
		{
			return m_UIFont[iIndex];
		}
		return null;
	}

	public GameObject GetDynFeedMiss()
	{
		return m_FeedMiss;
	}

	public GameObject GetDynFeedGood()
	{
		return m_FeedGood;
	}

	public GameObject GetDynFeedGreat()
	{
		return m_FeedGreat;
	}

	public GameObject GetDynFeedPerfect()
	{
		return m_FeedPerfect;
	}

	public GameObject GetDynFeedPerfectCombo()
	{
		return m_FeedPerfectCombo;
	}

	public GameObject GetDynFeedMasterPer()
	{
		return m_FeedMasterPerfect;
	}

	public GameObject GetDynFeedMasterPerCombo()
	{
		return m_FeedMasterPerfectCombo;
	}

	public GameObject GetDynComboShow()
	{
		return m_ComboShow;
	}

	public GameObject GetDynComboShowSprite(int iIndex)
	{
		// The index must fall within the combo show sprites; anything else gives null.
		if(iIndex >= 0 && iIndex < m_ComboShowSprite.Length)
		{
			return m_ComboShowSprite[iIndex];
		}
		return null;
	}

	public GameObject GetDynLongSliderTouch()
	{
		return m_LongSliderTouch;
	}

	public GameObject DJLScore
	{
		get { return m_SpinDJLScore; }
	}

	public GameObject DJRScore
	{
		get { return m_SpinDJRScore; }
	}

    /// <summary>
    /// Returns a fresh clone of the named model, or null when the name is unknown. The null test
    /// uses Unity's overloaded comparison, so an entry that points at a destroyed object also
    /// yields null.
    /// </summary>
    private GameObject GetModelObjectInst(string szName)
    {
		GameObject destModel = null;
		if(m_ModelHash.TryGetValue(szName, out destModel) && null != destModel) {
			return Instantiate(destModel) as GameObject;
        }

		return null;
    }

	public GameObject GetDynPoint(int iIndex)
	{
		// Valid indices are 0 to 4, and the index picks the model suffix; for example, 2 selects
		// PointModel_2.
		if(iIndex < 0 || iIndex >= 5)
		{
			return null;
		}

		if(null == m_Point || m_Point.MainObj == null)
		{
			return null;
		}

		// The template itself is cloned and never modified, so repeated calls give independent
		// objects.
		GameObject go = Instantiate(m_Point.MainObj) as GameObject;
		GameObject goBackground = GetChildObject(go.transform, "Background");

		string strIndexImage = "PointModel_" + iIndex.ToString();

		if(null != goBackground)
		{
			GameObject modelObj = GetModelObjectInst(strIndexImage);
			if(null != modelObj)
			{
				// Assigning transform.parent keeps the world transform, which rewrites localScale
				// against the new parent. The saved scale is reapplied so the model keeps its own
				// local scale, and the zeroed position centres it on the background.
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goBackground.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}
		}

		return go;
	}

	public GameObject GetDynSlider(int iIndex)
	{
		if(iIndex < 0 || iIndex >= 5)
		{
			return null;
		}

		if(null == m_Slider || m_Slider.MainObj == null)
		{
			return null;
		}

		GameObject goSlider = Instantiate(m_Slider.MainObj) as GameObject;
		GameObject goBegin_Background = GetChildObject(goSlider.transform, "Begin_Btn/Background");
		// The same index string names both the begin button's PointModel and the end arrows'
		// ArrowModel.
		string strIndexImage = iIndex.ToString();

		if(null != goBegin_Background)
		{
			string strIndex = "PointModel_" + strIndexImage;
			GameObject modelObj = GetModelObjectInst(strIndex);
			if(null != modelObj)
			{
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goBegin_Background.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}
		}

		// Arrow01 to Arrow04 each receive a clone of ArrowModel_<index>; D2 pads 1 to 01, so index
		// 0 gives End_Btn/Arrow01/Background with ArrowModel_0.
		for(int i=0; i<4; ++i)
		{
			GameObject goEnd_Background = GetChildObject(goSlider.transform, "End_Btn/Arrow" + (i + 1).ToString("D2") + "/Background");
			string strSliderResName = "ArrowModel_" + strIndexImage;

			GameObject modelObj = GetModelObjectInst(strSliderResName);
			if(null != modelObj)
			{
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goEnd_Background.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}			
		}

		return goSlider;
	}

	public GameObject GetDynHold(int iIndex)
	{
		// Holds accept only 0 to 3, unlike the 0 to 4 range of points and sliders.
		if(iIndex < 0 || iIndex >= 4)
		{
			return null;
		}

		if(null == m_Hold || m_Hold.MainObj == null)
		{
			return null;
		}

		string strIndexImage = iIndex.ToString();
		GameObject goHold = Instantiate(m_Hold.MainObj) as GameObject;
		GameObject goBackground = GetChildObject(goHold.transform, "Hold_Btn/Background");
		GameObject goScaleBackground = GetChildObject(goHold.transform, "HoldScalePanle/Background");

		if(null != goBackground)
		{
			string modelName = "HoldPointModel_" + strIndexImage;
			GameObject modelObj = GetModelObjectInst(modelName);
			if(null != modelObj)
			{
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goBackground.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}
		}

		// The sprite name is set on the clone's foreground; for example, index 3 gives HoldBG3.
		if(m_Hold.HoldFG)
		{
			GameObject goForeground = GetChildObject(goHold.transform, "HoldScalePanle/Foreground");
			UIFilledSprite sprForeground = (null != goForeground) ? goForeground.GetComponent<UIFilledSprite>() : null;
			if(null != sprForeground)
			{
				sprForeground.spriteName = "HoldBG" + strIndexImage;
			}
		}

		if(null != goScaleBackground)
		{
			// Uses the same HoldScaleModel_<index> key as GetDynHoldScale, so both show the same
			// model.
			string modelName = "HoldScaleModel_" + strIndexImage;
			GameObject modelObj = GetModelObjectInst(modelName);
			if(null != modelObj)
			{
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goScaleBackground.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}
		}

		return goHold;
	}

	public GameObject GetDynPointScale(int iIndex)
	{
		if(iIndex < 0 || iIndex >= 5)
		{
			return null;
		}

		if(null == m_PointScale || m_PointScale.MainObj == null)
		{
			return null;
		}

		GameObject goPointScale = Instantiate(m_PointScale.MainObj) as GameObject;
		GameObject goBackground = GetChildObject(goPointScale.transform, "PointScale");
		string strIndexImage = iIndex.ToString();

		if(null != goBackground)
		{
			// For example, index 1 attaches a clone of ScaleModel_1 under PointScale.
			string strKey = "ScaleModel_" + strIndexImage;
			GameObject modelObj = GetModelObjectInst(strKey);
			if(null != modelObj)
			{
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goBackground.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}
		}

		return goPointScale;
	}

	public GameObject GetDynHoldScale(int iIndex)
	{
		// Accepts 0 to 3, matching GetDynHold.
		if(iIndex < 0 || iIndex >= 4)
		{
			return null;
		}

		if(null == m_HoldScale || m_HoldScale.MainObj == null)
		{
			return null;
		}

		GameObject goHoldScale = Instantiate(m_HoldScale.MainObj) as GameObject;
		GameObject goBackground = GetChildObject(goHoldScale.transform, "HoldScale");
		string strIndexImage = iIndex.ToString();

		if(null != goBackground)
		{
			string strKey = "HoldScaleModel_" + strIndexImage;
			GameObject modelObj = GetModelObjectInst(strKey);
			if(null != modelObj)
			{
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goBackground.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}
		}

		return goHoldScale;
	}

	public GameObject GetDynLongSliderBtn(int iIndex)
	{
		if(iIndex < 0 || iIndex >= 5)
		{
			return null;
		}

		if(null == m_LongSliderBtn)
		{
			return null;
		}

		// The name is written on the template before cloning, so the clone inherits it and the
		// template keeps it until the next call. D3 pads index + 1, so index 0 gives
		// PopHighLight001.
		if(m_LongSliderBtn.Background)
		{
			m_LongSliderBtn.Background.spriteName = "PopHighLight" + (iIndex + 1).ToString("D3");
		}

		if(null != m_LongSliderBtn.MainObj)
		{
			GameObject goLongSlider = Instantiate(m_LongSliderBtn.MainObj) as GameObject;
			return goLongSlider;
		}

		return null;
	}

	public GameObject GetDynLongSliderNote(int iIndex)
	{
		if(iIndex < 0 || iIndex >= 5)
		{
			return null;
		}

		if(null == m_LongSliderNote)
		{
			return null;
		}

		// Uses the same pattern as GetDynLongSliderBtn, renaming the template sprites and then
		// cloning; index 4 gives Ball005 and Bar005.
		if(m_LongSliderNote.Background)
		{
			m_LongSliderNote.Background.spriteName = "Ball" + (iIndex + 1).ToString("D3");
		}
		if(m_LongSliderNote.Slider)
		{
			m_LongSliderNote.Slider.spriteName = "Bar" + (iIndex + 1).ToString("D3");
		}

		if(null != m_LongSliderNote.MainObj)
		{
			GameObject goLongSliderNote = Instantiate(m_LongSliderNote.MainObj) as GameObject;
			return goLongSliderNote;
		}

		return null;
	}

	public GameObject GetDynConsecutiveHits(int iIndex)
	{
		if(iIndex < 0 || iIndex >= 5)
		{
			return null;
		}

		if(null == m_ConsecutiveHits || m_ConsecutiveHits.MainObj == null)
		{
			return null;
		}

		GameObject go = Instantiate(m_ConsecutiveHits.MainObj) as GameObject;
		GameObject goBackground = GetChildObject(go.transform, "Background");

		if(null != goBackground)
		{
			// Reuses the PointModel_<index> model that GetDynPoint uses.
			string strKey = "PointModel_" + iIndex.ToString();
			GameObject modelObj = GetModelObjectInst(strKey);
			if(null != modelObj)
			{
				Vector3 vScale = modelObj.transform.localScale;
				modelObj.transform.parent = goBackground.transform;
				modelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
				modelObj.transform.localPosition = Vector3.zero;
			}
		}

		return go;
	}

	public void MoveMainInfo(bool bMove)
	{
		if(null == m_MainInfoUI)
		{
			return;
		}
		// Starting from the saved original keeps repeated true calls from stacking. True targets
		// 600 units above it and false returns to it, both over one second.
		Vector3 vMain = m_OldMainInfoPos;
		if(bMove)
		{
			vMain.y = m_OldMainInfoPos.y + 600.0f;
		}

		TweenPosition.Begin(m_MainInfoUI, 1.0f, vMain);
	}

	public void SetComboType(int iIndex)
	{
		if(null == m_DynComboSprite || null == m_DynComboAtlas)
		{
			return;
		}
		// The index must fall within the UIAtlas components found on the combo object at init.
		if(iIndex < 0 || iIndex >= m_DynComboAtlas.Length)
		{
			return;
		}
		// This replaces the material on the atlas object the sprite currently uses, so every
		// widget sharing that atlas changes as well.
		m_DynComboSprite.atlas.spriteMaterial = m_DynComboAtlas[iIndex].spriteMaterial;
	}

	public void SetComboShowSprite(int iIndex)
	{
		if(null == m_ComboShowSprite)
		{
			return;
		}

		// Only the sprite at iIndex is shown and all others are hidden; an out-of-range index
		// hides every one.
		for(int count = 0; count < m_ComboShowSprite.Length; count++)
		{
			if(count == iIndex)
			{
				m_ComboShowSprite[count].SetActive(true);
				UISprite showSprite = m_ComboShowSprite[count].gameObject.GetComponent<UISprite>();
				if(showSprite)
				{
					// Alpha drops to 0.1 and then tweens to 1 over 0.3 seconds with RGB kept, so
					// the sprite fades in each time it is selected.
					showSprite.color = new Color(showSprite.color.r, showSprite.color.g, showSprite.color.b, 0.1f);
					TweenColor.Begin(showSprite.gameObject, 0.3f, new Color(showSprite.color.r, showSprite.color.g, showSprite.color.b, 1.0f));
				}
			}
			else
			{			
				m_ComboShowSprite[count].SetActive(false);
			}
		}
	}

	public void PlayEnergyBarTC(bool bPlay)
	{
		if(null == m_EnergyBarForeTColor || null == m_EnergyBarForeSprite)
		{
			return;
		}
		// The colour is set to the tween's start and the tween reset before playing, so each call
		// restarts the animation; bPlay picks forward or reverse.
		m_EnergyBarForeSprite.color = m_EnergyBarForeTColor.from;
		m_EnergyBarForeTColor.Reset();
		m_EnergyBarForeTColor.Play(bPlay);
	}

	public void SetCameraId(int nId)
	{
		if( m_CameraId != null )
		{
			// Writes the id to the label only if one has been assigned.
			m_CameraId.text = nId.ToString();
		}
	}
}
