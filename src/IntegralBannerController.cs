using UnityEngine;

public class IntegralBannerController
{
    private const float fLimit = 8.0f;  //显示的时间间隔
    private const float fStep = 30;    //时间步进
    public bool bStart = false;      //banner的已经显示
    public float fRunTime = 0.0f;

    private static IntegralBannerController s_Instance = null;
    public static IntegralBannerController Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new IntegralBannerController();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }
 
    public void Init()
    {
        bStart = false;
        if (!CanShow())
            return;

        ShowBanner();
        fRunTime = Time.realtimeSinceStartup;
    }

    public void ShowBanner()
    {
        if (!CanShow())
            return;

        DMBannerControl.Instance.ShowBanner();
        bStart = true;
    }

    public bool CanShow()
    {
        if (!ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.DMBanner))
            return false;

        if (!CommonDefines.IsAppStoreIOSVersion())
            return false;

        return true;
    }

    public void CloseBanner()
    {
        if (!CanShow())
            return;

        DMBannerControl.Instance.CloseBanner();
        bStart = false;
    }

    public void Update()
    {
        if (!CanShow())
            return;

        #if (UNITY_ANDROID && !USING_ANDROID_BANNERVIEW)
        return;
        #endif
        if (Time.realtimeSinceStartup - fRunTime > fLimit && bStart)
        {
            CloseBanner();
            fRunTime = Time.realtimeSinceStartup;
        }

        if (Time.realtimeSinceStartup - fRunTime > fStep && !bStart)
        {
            ShowBanner();
            fRunTime = Time.realtimeSinceStartup;
        }
    }
}
