/*
 * Finds the taiko play screen's widgets by fixed hierarchy paths under this UI's root, keeps them
 * in fields, and hands them out through getters. OnInitMainUI does all the lookups and builds a
 * hidden instance of the shared icon asset, whose named children serve as templates. Only after
 * that does it call InitPlayingMainUI on m_MusicDemoMain. OnDestroyUI drops the cached references
 * and destroys that icon instance. PlayHitEffect shows the hit sprite and runs its scale tween.
 */
using System;
using UnityEngine;
using GUIDefines;

public class GUITaikoMain : GUIBase
{
	private GameObject  m_TaikoInputBegin = null;
	private GameObject  m_TaikoInputEnd = null;
	private GameObject	m_TaikoInputContainer = null;
	private GameObject	m_TaikoComboLabel = null;
	private GameObject	m_TaikoComboBonus = null;
	private GameObject	m_TaikoValueLabel = null;
	private GameObject  m_TaikoSongBar = null;
	private GameObject  m_TaikoChat = null;
	private GameObject[] m_TaikoIconPrefab = null;
	
	private UISprite    m_BarEffectSprite = null;
	private TweenScale  m_HitEffectTween = null;
	private UISprite    m_HitEffectSprite = null;
	/// <summary>
	/// Hidden instance that owns the template objects in m_TaikoIconPrefab; OnDestroyUI destroys
	/// it.
	/// </summary>
	private GameObject  m_TaikoIconObj = null;
#region base_function
	public GUITaikoMain()
	{
	
	}

	public override void OnInitMainUI(AssetBundle AssetData)
	{
		// The widget lookups need the root's name for their paths, so they are skipped when there
		// is no root object.
		if(null != m_UIObject)
		{
			m_TaikoInputBegin = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/NewBottom/InputBegin");
			m_TaikoInputEnd = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/NewBottom/InputEnd");
			m_TaikoInputContainer = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/NewBottom");
			m_TaikoComboLabel = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/ComboInfo/ComboLabel");
			m_TaikoComboBonus = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/ComboInfo/ComboBonus");
			m_TaikoValueLabel = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/NewBottom/ValueLabel");
			m_TaikoSongBar = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/NewBottom/SongProgressBar");
			m_TaikoChat = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/TopInfo/ChatOutput");
		}

		AssetBundle IconAsset = null;
		if (this.m_UITableData != null)
		{
			// Only the first common UI name is used; with none listed, no icon asset is loaded and
			// m_TaikoIconPrefab stays null.
			if (this.m_UITableData.M_szCommonUIName != null && this.m_UITableData.M_szCommonUIName.Count > 0)
			{
				IconAsset = GUIBase.m_UIAssetManager.GetAsset(this.m_UITableData.M_szCommonUIName[0]);
			}
		}

		if (null != IconAsset)
        {
			m_TaikoIconObj = UnityEngine.Object.Instantiate(IconAsset.mainAsset) as GameObject;
			if (null != m_TaikoIconObj)
			{
				// Indexes 0 to 4 are filled below; any slot past 4 in an array of TAIKO_ICON_COUNT
				// stays null.
				m_TaikoIconPrefab = new GameObject[UIDefines.TAIKO_ICON_COUNT];

				m_TaikoIconPrefab[0] = GetChildObject(m_TaikoIconObj.transform, "Left");
				m_TaikoIconPrefab[1] = GetChildObject(m_TaikoIconObj.transform, "Right");
				m_TaikoIconPrefab[2] = GetChildObject(m_TaikoIconObj.transform, "Middle");
				m_TaikoIconPrefab[3] = GetChildObject(m_TaikoIconObj.transform, "ValueFly1");
				m_TaikoIconPrefab[4] = GetChildObject(m_TaikoIconObj.transform, "ValueFly2");

				// Deactivating the instance hides the templates with it, while they stay reachable
				// through GetTaikoIconPrefab.
				m_TaikoIconObj.SetActive(false);
			}
		}

		GameObject  pSpriteObj = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/NewBottom/BarEffect1");
		if (null != pSpriteObj)
		{
			m_BarEffectSprite = pSpriteObj.GetComponent<UISprite>();
		}

		GameObject  pHitEffectObj = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainUI/NewBottom/HitEffect");
		if (null != pHitEffectObj)
		{
			m_HitEffectTween = pHitEffectObj.GetComponent<TweenScale>();
			m_HitEffectSprite = pHitEffectObj.GetComponent<UISprite>();
		}

		// Called after every lookup above, so the getters already return what was found when it
		// runs.
		if (null != m_MusicDemoMain)
		{
			m_MusicDemoMain.InitPlayingMainUI();
		}
	}

	public override void OnDestroyUI()
	{
		m_TaikoInputBegin = null;
		m_TaikoInputEnd = null;
		m_TaikoInputContainer = null;
		m_TaikoComboLabel = null;
		m_TaikoComboBonus = null;
		m_TaikoValueLabel = null;
		m_TaikoSongBar = null;
		m_TaikoChat = null;
		m_BarEffectSprite = null;
		m_HitEffectTween = null;
		m_HitEffectSprite = null;

		// Destroying the instance also destroys its child template objects.
		if (null != m_TaikoIconObj)
		{
			GameObject.Destroy(m_TaikoIconObj);
		}
	}

	public override void OnFocus(object obj)
	{
		
	}

	public GameObject GetTaikoInputBegin()
	{
		return m_TaikoInputBegin;
	}

	public GameObject GetTaikoInputEnd()
	{
		return m_TaikoInputEnd;
	}

	public GameObject GetTaikoInputContainer()
	{
		return m_TaikoInputContainer;
	}

	public GameObject GetTaikoComboLabel()
	{
		return m_TaikoComboLabel;
	}

	public GameObject GetTaikoComboBonus()
	{
		return m_TaikoComboBonus;
	}

	public GameObject GetTaikoValueLabel()
	{
		return m_TaikoValueLabel;
	}

	public GameObject GetTaikoSongBar()
	{
		return m_TaikoSongBar;
	}

	public GameObject GetTaikoChat()
	{
		return m_TaikoChat;
	}

	public GameObject GetTaikoIconPrefab(int iIndex)
	{
		// Returns null before the templates are built or for an index outside the array, such as
		// -1 or Length.
		if (null != m_TaikoIconPrefab && iIndex >= 0 && iIndex < m_TaikoIconPrefab.Length)
		{
			return m_TaikoIconPrefab[iIndex];
		}
		return null;
	}

	public UISprite GetBarEffectSprite()
	{
		return m_BarEffectSprite;
	}

	/// <summary>
	/// Enables the sprite first so the tween's scale change is visible; Play(true) runs the tween
	/// forward.
	/// </summary>
	public void PlayHitEffect()
	{
		if (null != m_HitEffectSprite)
		{
			m_HitEffectSprite.enabled = true;
		}

		if (null != m_HitEffectTween)
		{
			m_HitEffectTween.Play(true);
		}
	}
#endregion
}
