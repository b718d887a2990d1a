/*
 * Creates one shared instance the first time Instance is read and calls Init on it, which clears
 * m_bInit; ShowBanner and CloseBanner have no body.
 */
using UnityEngine;

public class DMBannerControl
{
	private static DMBannerControl s_Instance = null;
	public static DMBannerControl Instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = new DMBannerControl();
				s_Instance.Init();
			}
			return s_Instance;
		}
	}

	private const string key = "banner";

	bool m_bInit = false;

	private string publishID = "YOUR_PUBLISHER_ID";
	private string placementID = "YOUR_PLACEMENT_ID";

	public void Init()
	{
		m_bInit = false;
	}

	public void ShowBanner()
	{
	}

	public void CloseBanner()
	{
	}
}
