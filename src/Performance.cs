/*
 * Singleton that reads the graphics-quality setting as a performance tier, switches player
 * materials to light-probe shaders on the low tier, and runs a one-time frame-rate check.
 * BeginFPSCheck starts sampling only if the persisted check flag is still 0. Update adds up frame
 * time, and once the configured period has passed it drops graphics quality to level 0 if the
 * average is under the limit, then persists the flag so later BeginFPSCheck calls skip the check.
 * The class is not a component, so whoever owns it must call Update for a check to finish.
 */
using UnityEngine;

public class Performance
{
    public Performance()
    {
    }

    static readonly Performance s_Instance = new Performance();
    public static Performance Instance { get { return s_Instance; } }

    public bool IsLowPerformance()
    {
        return SysSettingsLogic.Instance.IsLowGraphicsQuality();
    }

    /// <summary>
    /// Also true on the low tier, so it means "middle or below".
    /// </summary>
    public bool IsMiddleOrLowPerformance()
    {
        if (IsLowPerformance())
            return true;
        return SysSettingsLogic.Instance.IsMiddleGraphicsQuality();
    }

    /// <summary>
    /// Acts only on the low tier and only for shaders whose name contains "ModelColor"; any other
    /// material keeps its shader. The target name is built from the Transparent, Double Side and
    /// Alpha markers, and Alpha counts only when Transparent is present. For example, "ModelColor
    /// Transparent Double Side CD2" becomes "Hidden/LightProbes Transparent Double Side - CD2".
    /// </summary>
    public void GetPlayerShader(Material Mat)
    {
        if (null == Mat || null == Mat.shader)
            return;
        if (IsLowPerformance())
        {
            string curShaderName = Mat.shader.name;
            string findShaderName = string.Empty;
            if (curShaderName.Contains("ModelColor"))
            {
                if (curShaderName.Contains("Transparent"))
                {
                    if (curShaderName.Contains("Double Side"))
                    {
                        if (curShaderName.Contains("Alpha"))
                        {
                            findShaderName = "Hidden/LightProbes Transparent Alpha Double Side";
                        }
                        else
                        {
                            findShaderName = "Hidden/LightProbes Transparent Double Side";
                        }
                    }
                    else
                    {
                        if (curShaderName.Contains("Alpha"))
                        {
                            findShaderName = "Hidden/LightProbes Transparent Alpha";
                        }
                        else
                        {
                            findShaderName = "Hidden/LightProbes Transparent";
                        }
                    }
                }
                else
                {
                    if (curShaderName.Contains("Double Side"))
                    {
                        findShaderName = "Hidden/LightProbes Diffuse Double Side";
                    }
                    else
                    {
                        findShaderName = "Hidden/LightProbes Diffuse";
                    }
                }

                // Only the first matching marker is appended, tested in the order CD1, CD2, CD3,
                // C1, C2, C3; if none matches, the base name is used with no suffix.
                if (curShaderName.Contains("CD1"))
                {
                    findShaderName += " - CD1";
                }
                else if (curShaderName.Contains("CD2"))
                {
                    findShaderName += " - CD2";
                }
                else if (curShaderName.Contains("CD3"))
                {
                    findShaderName += " - CD3";
                }
                else if (curShaderName.Contains("C1"))
                {
                    findShaderName += " - C1";
                }
                else if (curShaderName.Contains("C2"))
                {
                    findShaderName += " - C2";
                }
                else if (curShaderName.Contains("C3"))
                {
                    findShaderName += " - C3";
                }
            }

            if (!string.IsNullOrEmpty(findShaderName))
            {
                Mat.shader = Shader.Find(findShaderName);
            }
        }
    }

    public void Update()
    {
        if (m_bInFPSCheck)
        {
            m_fFPSCheckTime += Time.deltaTime;
            // With the field defaults, the check samples for 5 seconds and an average below 50 FPS
            // counts as too slow.
            if (m_fFPSCheckTime >= FPS_CHECK_TIME)
            {
                m_bInFPSCheck = false;
                DisplayFPS.EndSampleAverageFPS();
                float fSampleFPS = DisplayFPS.SampleAverageFPS;
                if (fSampleFPS < FPS_LOW_LIMIT)
                {
                    // The lowered quality is saved to the settings config at once, and a tip is
                    // shown for 2 seconds.
                    SysSettingsLogic.Instance.SetGraphicsQuality(0);
                    SysSettingsLogic.Instance.SysSettingData.SaveConfig();
                    MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GRAPHICS_SETTING_TIP2, 2f);
                }
                // Written whether or not quality was lowered, so a finished check is never run
                // again on this device.
                ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_FPS_CHECK, 1);
            }
        }
    }

    public void BeginFPSCheck()
    {
        // Allows only one attempt per session; FPSCheckBreak clears this so an interrupted check
        // can start again.
        if (m_bAlreadyChecked)
            return;

        m_bAlreadyChecked = true;

        int bCheckedAlready = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_FPS_CHECK);
        if (bCheckedAlready == 0)
        {
            ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
            // Ini values replace the defaults, and the current field values are the fallback when
            // a key is missing.
            FPS_CHECK_TIME = dataLoader.DefaultIniReader.GetFloat("FPSCheck", "CheckTime", FPS_CHECK_TIME);
            FPS_LOW_LIMIT = dataLoader.DefaultIniReader.GetFloat("FPSCheck", "FPSLow", FPS_LOW_LIMIT);

            m_fFPSCheckTime = 0.0f;
            m_bInFPSCheck = true;
            DisplayFPS.BeginSampleAverageFPS();
        }
    }

    public void FPSCheckBreak()
    {
        if (!m_bInFPSCheck)
            return;

        m_bInFPSCheck = false;
        // The persisted flag is not written here, so a later BeginFPSCheck samples again from
        // zero.
        m_bAlreadyChecked = false;
        m_fFPSCheckTime = 0.0f;
        DisplayFPS.EndSampleAverageFPS();
    }

    void GraphicsSettingCallback(bool bOK, object param)
    {
        if (bOK)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SYSSETTINGS, GUIBase.EUIShowType.PopMain);
        }
    }

    /// <summary>
    /// Seconds accumulated in the current sampling run.
    /// </summary>
    float m_fFPSCheckTime;
    float FPS_CHECK_TIME = 5.0f;
    float FPS_LOW_LIMIT = 50;

    bool m_bInFPSCheck = false;
    bool m_bAlreadyChecked = false;
};
