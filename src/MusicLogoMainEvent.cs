/*
 * Shows the logo screen's loading bar and percentage for five seconds, then replaces every UI with
 * the login screen. Start finds the DynamicUI component, schedules Close and records the start
 * time. Each frame, Update turns the elapsed real time into a staged progress value and draws it
 * on the bar and the percent text.
 */
using   UnityEngine;


public  class   MusicLogoMainEvent  :   MonoBehaviour
{
    const   float   DURTIME            =   5.0f;
    DynamicUI       m_DynamicUI         =   null;
    float           m_fStartTime        =   0;
    void Start()
    {
        GameObject  obGameLogic =   GameObject.Find("/CommonScript/GameLogic");

        if( null    !=  obGameLogic )
        {
            m_DynamicUI =   obGameLogic.GetComponent<DynamicUI>();
        }

        // Close runs once after DURTIME seconds, whatever the bar shows at that moment.
        Invoke(  "Close",    DURTIME   );

        m_fStartTime  = Time.realtimeSinceStartup;
    }


    void Update()
    {
        if( null    ==  m_DynamicUI )
        {
            return;
        }

        // Real time is used, so a changed Time.timeScale does not slow the bar.
        float   fTime   =   Time.realtimeSinceStartup   -   m_fStartTime;

        float   fProgress   =   0.0f;


        // The stages are linear runs with holds between them. At 1.2s the bar shows 0.24. From
        // 1.5s to 2.1s it holds at 0.42, and from 3.05s to 3.5s it holds at 0.70. At 4.0s it shows
        // 0.8.
        if( fTime   <   0.75f   )
        {
            fProgress       =   0.0f;
        }
        else
        if( fTime   <   1.5f    )
        {
            fProgress       =   fTime   /   DURTIME;
        }
        else
        if( fTime   <   2.1f    )
        {
            fProgress       =   0.42f;
        }
        else
        if( fTime   <   3.05f   )
        {
            fProgress       =   fTime   /   DURTIME;
        }
        else
        if( fTime   <   3.50f   )
        {
            fProgress       =   0.70f;
        }
        else
        {
            fProgress       =   fTime   /   DURTIME;
        }

        // The clamp only matters if Update runs after the five seconds are up, for example at
        // 5.2s, where 1.04 becomes 1.0.
        if( fProgress   >   1.0f    )
        {
            fProgress       =   1.0f;
        }

        if( m_DynamicUI.MusicLogoMain.GetLogoProgressBar() )
        {
            Transform   trProgress  =   m_DynamicUI.MusicLogoMain.GetLogoProgressBar().transform.FindChild("Foreground");

            if( trProgress )
            {
                // Only the x scale grows, reaching 320 at full progress. The y and z scales keep
                // their values.
                trProgress.localScale   =   new Vector3( fProgress   *   320.0f,  trProgress.localScale.y,  trProgress.localScale.z );
            }
        }

        if( m_DynamicUI.MusicLogoMain.GetLogoProgressBar() )
        {
            // "P0" renders 0.42 as a whole-number percentage, such as 42 %.
            m_DynamicUI.MusicLogoMain.GetPercentText().text =   fProgress.ToString("P0");
        }
    }

    void Close()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI( true );

        m_DynamicUI.CreateUI(   GUIDefines.UI_ASSET_ID.LOGINMAIN,   GUIBase.EUIShowType.Main   );
    }
}
