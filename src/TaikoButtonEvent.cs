/*
 * Debounces the two drum buttons: a press is recorded in static fields that every instance shares,
 * and Update hands it to DoClick once SAME_PRESS_TIME has passed. While a press is pending,
 * further presses on either button are dropped.
 */
using UnityEngine;

public class TaikoButtonEvent : MonoBehaviour
{
    private const float SAME_PRESS_TIME = 0.1f; // 同一个按键点击时间间隔（秒）
    private MusicDemoMain DemoMainScript;
    /// <summary>
    /// Static, so every component sees one pending press; Start resets both fields.
    /// </summary>
    private static float m_fLastPressTime = 0;
    private static int m_iLastPressedButton = -1;
    void Start()
    {
        m_iLastPressedButton = -1;
        m_fLastPressTime = 0;

        GameObject go = GameObject.Find("/CommonScript/GameLogic");
        if (null != go)
        {
            DemoMainScript = go.GetComponent<MusicDemoMain>();
        }
    }

    private void TaikoMainUI_LeftPress()
    {
        if (!DemoMainScript.CanInput())
        {
            return;
        }

        if (m_iLastPressedButton != -1)
        {
            return;
        }

        m_iLastPressedButton = 1;
        // A press at 3.00 s reaches DoClick on the first Update after 3.10 s.
        m_fLastPressTime = Time.realtimeSinceStartup + SAME_PRESS_TIME;
    }

    private void TaikoMainUI_RightPress()
    {
        if (!DemoMainScript.CanInput())
        {
            return;
        }

        if (m_iLastPressedButton != -1)
        {
            return;
        }

        m_iLastPressedButton = 2;
        m_fLastPressTime = Time.realtimeSinceStartup + SAME_PRESS_TIME;
    }

    void Update()
    {
        if (m_iLastPressedButton != -1
            && Time.realtimeSinceStartup > m_fLastPressTime)
        {
            DoClick(m_iLastPressedButton);
            m_iLastPressedButton = -1;
        }
    }

    void DoClick(int iBtnType)
    {
    }
}
