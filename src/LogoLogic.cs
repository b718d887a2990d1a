/*
 * Drives the logo loading screen: a random tip line at the top, a progress bar, a bottom status
 * line and a row of animated dots. Progress lives in static fields, which lets loaders report
 * through static methods without a reference to the component, and Update reads those fields every
 * frame. There are two progress modes. One counts files, fed by AddTotalLoadCount and
 * AddLoadedCount; the other tracks download size, started by InitDownSize and fed by
 * AddLoadedSizeByte. Start also finds two message boxes and hides them until the static Show
 * methods activate them.
 */
using UnityEngine;
using System.Collections.Generic;
using GUIDefines;

public class LogoLogic : MonoBehaviour
{
	public TextAsset LoadingTipFile;

	private UILabel m_TopTip;

	private List<GameObject> m_PointLst;

	private UISlider m_ProgressBar;

	private UILabel m_LoadingType;

	/// <summary>
	/// One line per ELoadingType value, indexed in Update by the enum's integer value.
	/// </summary>
	public TextAsset LoadingTipFileEx;

	private string[] m_TipEx;

	#region Loading 进度
	/// <summary>
	/// These stay null until Start has run, and until then the static Show and Hide methods do
	/// nothing.
	/// </summary>
	private static GameObject m_UpdateQuitOnly;
	private static GameObject m_UpdateQuitOffline = null;

	private static int m_iCurLoadCount;
	private static int m_iTotalLoadCount;

	private static float m_fCurLoadMB;
	private static float m_fTotalLoadMB;

	private static float m_fProgress;
	static private bool m_bComplete;

	private static int m_iPointIndex;
	private static float m_fPointAnimTimer;

	static private ELoadingType m_eLoadingType;

	/// <summary>
	/// The count is clamped to the total. With a total of 4, three calls give progress 0.75, and
	/// calls past the fourth keep it at 1. With a total of 0 the count clamps back to 0 and
	/// progress is left unchanged.
	/// </summary>
	public static void AddLoadedCount()
	{
		m_iCurLoadCount++;
		if (m_iCurLoadCount > m_iTotalLoadCount)
		{
			m_iCurLoadCount = m_iTotalLoadCount;
		}
		if (m_iTotalLoadCount > 0)
		{
			m_fProgress = (float)m_iCurLoadCount / (float)m_iTotalLoadCount;
		}
	}

	/// <summary>
	/// Adds to the total instead of replacing it, so several calls accumulate.
	/// </summary>
	public static void AddTotalLoadCount(int iCount)
	{
		m_iTotalLoadCount += iCount;
	}

	public static bool Complete
	{
		set
		{
			m_bComplete = value;
		}
		get
		{
			return m_bComplete;
		}
	}
	public static void SetLoadindType(ELoadingType eType)
	{
		m_eLoadingType = eType;
	}

	/// <summary>
	/// Switches to size mode and resets progress. Bytes become MiB: 5242880 bytes gives 5.00. The
	/// 0.01 floor keeps the division in AddLoadedSizeByte away from zero when the size is 0.
	/// </summary>
	public static void InitDownSize(ulong iTotalSizeByte)
	{
		Complete = false;
		m_fProgress = 0;
		m_fTotalLoadMB = Mathf.Max((float)((double)iTotalSizeByte / (1024.0 * 1024.0)), 0.01f);
		m_fCurLoadMB = 0;
		SetLoadindType(ELoadingType.DownSize);
	}
	public static void AddLoadedSizeByte(int iSizeByte)
	{
		// Clamped at the total, so progress never exceeds 1. For example, 1048576 bytes of a 4 MiB
		// download gives 1.00/4.00 and progress 0.25.
		m_fCurLoadMB += (float)((double)iSizeByte / (1024.0 * 1024.0));
		if (m_fCurLoadMB > m_fTotalLoadMB)
		{
			m_fCurLoadMB = m_fTotalLoadMB;
		}
		m_fProgress = m_fCurLoadMB / m_fTotalLoadMB;
	}

	public static void ShowUpdateQuitOnly()
	{
		if (null != m_UpdateQuitOnly)
		{
			m_UpdateQuitOnly.SetActive(true);
		}
	}
	public static void ShowUpdateQuitOffline()
	{
		if (null != m_UpdateQuitOffline)
		{
			m_UpdateQuitOffline.SetActive(true);
		}
	}

	public static void HideUpdateQuitOffline()
	{
		if (null != m_UpdateQuitOffline)
		{
			m_UpdateQuitOffline.SetActive(false);	
		}
	}
	#endregion

	void Start()
	{
		m_UpdateQuitOnly = GameObject.Find(UIDefines.UIHierarchyPath + "Logo/LogoUI/MsgBox1");
		if (null != m_UpdateQuitOnly)
		{
			m_UpdateQuitOnly.SetActive(false);
		}

		m_UpdateQuitOffline = GameObject.Find(UIDefines.UIHierarchyPath + "Logo/LogoUI/MsgBox");
		if (null != m_UpdateQuitOffline)
		{
			m_UpdateQuitOffline.SetActive(false);
		}

		GameObject topTipObj = GameObject.Find(UIDefines.UIHierarchyPath + "Logo/LogoUI/TopTip");
		if (null != topTipObj)
		{
			m_TopTip = topTipObj.GetComponent<UILabel>();
		}

		if (null != LoadingTipFile && null != m_TopTip)	// 设置随机文字效果
		{
			// The file is split on '\n' and one line is picked at random. Random.Range with ints
			// excludes the upper bound, so every index it returns is valid.
			string[] tip = LoadingTipFile.text.Split('\n');
			if (tip.Length > 0)
			{
				int index = UnityEngine.Random.Range(0, tip.Length);
				m_TopTip.text = tip[index];
			}
		}

		GameObject loadingGrpObj = GameObject.Find(UIDefines.UIHierarchyPath + "Logo/LogoUI/LoadingGroup");
		if (null != loadingGrpObj)
		{
			m_PointLst = new List<GameObject>();
			for (int i = 0; i < loadingGrpObj.transform.childCount; ++i)		// 加载的动画效果
			{
				Transform t = loadingGrpObj.transform.GetChild(i);
				// Only children whose name contains Point become dots. All of them start hidden
				// and keep their child order.
				if (null == t || !t.name.Contains("Point"))
				{
					continue;
				}

				t.gameObject.SetActive(false);
				m_PointLst.Add(t.gameObject);
			}
		}

		GameObject progressObj = GameObject.Find(UIDefines.UIHierarchyPath + "Logo/LogoUI/ProgressBar");
		if (null != progressObj)
		{
			m_ProgressBar = progressObj.GetComponent<UISlider>();
			if (null != m_ProgressBar)
			{
				m_ProgressBar.sliderValue = 0;
			}
		}

		GameObject loadingTypeObj = GameObject.Find(UIDefines.UIHierarchyPath + "Logo/LogoUI/BottomTip");
		if (null != loadingTypeObj)
		{
			m_LoadingType = loadingTypeObj.GetComponent<UILabel>();
		}

		if (null != LoadingTipFileEx)
		{
			m_TipEx = LoadingTipFileEx.text.Split('\n');
		}
		else if (null != m_LoadingType)
		{
			// Without a tip file, the label's current text becomes the only entry, so only enum
			// value 0 finds a tip.
			m_TipEx = new string[] { m_LoadingType.text };
		}
	}

	void Update()
	{
		if (m_eLoadingType == ELoadingType.DownSize)
		{
			if (null != m_TipEx && null != m_LoadingType)
			{
				// In size mode the text is the tip followed by current and total MiB, such as the
				// tip then "    1.25MB/5.00MB". If the enum's index has no line, the first line is
				// used, and with no lines only the sizes are shown.
				if ((int)m_eLoadingType >= 0 && (int)m_eLoadingType < m_TipEx.Length)
				{
					m_LoadingType.text = m_TipEx[(int)m_eLoadingType] + "    " + m_fCurLoadMB.ToString("F2") + "MB/" + m_fTotalLoadMB.ToString("F2") + "MB";
				}
				else if (m_TipEx.Length > 0)
				{
					m_LoadingType.text = m_TipEx[0] + "    " + m_fCurLoadMB.ToString("F2") + "MB/" + m_fTotalLoadMB.ToString("F2") + "MB";
				}
				else
				{
					m_LoadingType.text = m_fCurLoadMB.ToString("F2") + "MB/" + m_fTotalLoadMB.ToString("F2") + "MB";
				}
			}
		}
		else
		{
			if (null != m_TipEx && null != m_LoadingType)
			{
				// Other modes show only their tip line. An index with no line leaves the label as
				// it was.
				if ((int)m_eLoadingType >= 0 && (int)m_eLoadingType < m_TipEx.Length)	// 设置显示Tip
				{
					m_LoadingType.text = m_TipEx[(int)m_eLoadingType];
				}
			}
		}

		if (null != m_ProgressBar)
		{
			// Complete forces a full bar whatever progress was recorded.
			m_ProgressBar.sliderValue = Complete ? 1 : m_fProgress;
		}

		// Real time is used, so dot timing is unaffected by Time.timeScale.
		float fCurTimer = Time.realtimeSinceStartup;
		if (fCurTimer >= m_fPointAnimTimer)
		{
			m_fPointAnimTimer = fCurTimer + 0.1f;
			if (null != m_PointLst)
			{
				// Every 0.1 s the index advances and dots 0 through the index are shown. With 4
				// dots the lit count goes 2, 3, 4, 1, 2: the first tick moves the index from 0 to
				// 1, and 4 wraps to 0.
				if (++m_iPointIndex >= m_PointLst.Count)
				{
					m_iPointIndex = 0;
				}
				for (int i = 0; i < m_PointLst.Count; i++)
				{
					if (null == m_PointLst[i])
					{
						continue;
					}
					bool bActive = true;
					if (i > m_iPointIndex)
					{
						bActive = false;
					}
					m_PointLst[i].SetActive(bActive);
				}
			}
		}
	}
}
