/*
 * Makes a held add or decrease button repeat. Pressing fires one InputNumberAdd or InputNumberDec
 * event at once, and while the press lasts, Update fires it again every 0.15 seconds. The timing
 * uses real time, so it is not affected by Time.timeScale.
 */
using UnityEngine;

public class InputNumberUpdateEvent : MonoBehaviour 
{
    public bool mIsAdd;

    bool m_bPress = false;
    float m_fTick = 0f;

    float DEFAULT = 0.15f;

    void OnPress(bool bPress)
    {
        m_bPress = bPress;

        if (bPress)
        {
            m_fTick = Time.realtimeSinceStartup + DEFAULT;

            if (mIsAdd)
            {
                EventMgr.Instance.FireEvent(EEventType.InputNumberAdd);
            }
            else
            {
                EventMgr.Instance.FireEvent(EEventType.InputNumberDec);
            }
        }
    }

	void Update () 
	{
        if (!m_bPress)
        {
            return;
        }

        float fNow = Time.realtimeSinceStartup;

        if (fNow > m_fTick)
        {
            m_fTick = fNow + DEFAULT;
            OnPress(true);
        }	
	}
}
