/*
 * Finds the logo screen's progress slider and percent label under LogoUI and exposes them through
 * getters, so other code can drive the loading display; this class never updates them itself.
 */
using UnityEngine;

public class GUIMusicLogoMain : GUIBase
{
    UISlider ProgressBarSlider = null;
    UILabel PercentText = null;

    /********************************************************************************/
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null != m_UIObject)
        {
            GameObject cTempObj = null;

            cTempObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/LogoUI/ProgressBar");
            if (null != cTempObj)
            {
                ProgressBarSlider = cTempObj.GetComponent<UISlider>();
            }

            cTempObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/LogoUI/Percent");
            if (null != cTempObj)
            {
                PercentText = cTempObj.GetComponent<UILabel>();
            }
        }
    }

    public override void OnDestroyUI()
    {
        // Only the slider reference is cleared here; the percent label reference stays.
        ProgressBarSlider = null;
    }

    public override void OnFocus(object obj)
    {

    }

    public UISlider GetLogoProgressBar()
    {
        // Returns null if the ProgressBar child or its slider was missing, or after OnDestroyUI.
        return ProgressBarSlider;
    }

    public UILabel GetPercentText()
    {
        return PercentText;
    }
}
