/*
 * Sets up a logo screen on init: it finds a progress slider, hides a separate Logo object, resets
 * the slider to zero and shows a label only for some platform builds. UpdateProgress then drives
 * the slider until OnDestroyUI drops the reference.
 */
using UnityEngine;
using GUIDefines;
//This is the GUI LOGO file
public class GUILogo : GUIBase
{
    private UISlider m_ProgressBar;
    //********************************************************************
    public GUILogo()
    {
    }

    // 
    // GUILogo: A Method to Inherit from interface Base
    // Init All Member's value
    // 
    public override void OnInitMainUI( AssetBundle AssetData )
    {
        // Without the UI object the slider path cannot be built, so the slider stays null.
        if (null == m_UIObject)
        {
            return;
        }
        GameObject progressBarGo = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/LogoUI/Progress Bar");
        if(null != progressBarGo)
        {
            m_ProgressBar = progressBarGo.GetComponent<UISlider>();
        }
        var logoGroup = GameObject.Find(UIDefines.UIHierarchyPath + "Logo");
        if (logoGroup != null)
        {
            logoGroup.SetActive(false);
        }

        // Runs after the slider lookup so the bar starts empty; if that lookup failed, this does
        // nothing.
        UpdateProgress(0f);

        GameObject logoRoot = GameObject.Find(m_strUIRoot + "/LogoUI/9GameLabel");

        if (logoRoot != null)
        {
            logoRoot.SetActive(false);
        }

        if (logoRoot != null && (CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion()))
        {
            logoRoot.SetActive(true);
        }
    }

    public override void OnDestroyUI()
    {
        m_ProgressBar = null;
    }

    public override void OnFocus( object obj )
    {
    }
    //********************************************************************

    public void UpdateProgress(float fProgress)
    {
        if( null == m_ProgressBar)
        {
            return;
        }

        // Out-of-range input is clamped, so 1.3 shows as full (1) and -0.2 as empty (0).
        float fShowProgress = Mathf.Clamp01(fProgress);
        m_ProgressBar.sliderValue = fShowProgress;
    }
}//Public Class GUILogo : GUIBase
