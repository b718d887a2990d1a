/*
 * Forwards exchange-panel input to ActiveExchangeMgr. ActiveExchangeEvent selects its own prize
 * entry and relays the panel open, close and exchange actions. ActiveExchangeInputNumEvent steps
 * the count once on press and repeats it while the button is held.
 */
using UnityEngine;

public class ActiveExchangeEvent : MonoBehaviour
{
    private byte m_ID = 0;
    public byte ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    /// <summary>
    /// A non-forced switch, so clicking the already selected entry does nothing.
    /// </summary>
    private void SelGift()
    {
        ActiveExchangeMgr.Instance.SwitchActive(ID, false);
    }

    private void OpenExchangeInputUI()
    {
        ActiveExchangeMgr.Instance.OpenExchangeInputUI();
    }

    private void CloseExchangeInputUI()
    {
        ActiveExchangeMgr.Instance.CloseExchangeInputUI();
    }

    private void Exchange()
    {
        ActiveExchangeMgr.Instance.Exchange();
    }
}

public class ActiveExchangeInputNumEvent : MonoBehaviour
{
    public bool mIsAdd = false;

    private bool m_bPress = false;
    private float m_fTick = 0;
    private float DEFAULT = 0.15f;
    /// <summary>
    /// Each press-down applies one step and schedules the next step DEFAULT seconds later.
    /// </summary>
    private void OnPress(bool bPress)
    {
        m_bPress = bPress;
        if (bPress)
        {
            m_fTick = Time.realtimeSinceStartup + DEFAULT;
            if (mIsAdd)
            {
                ActiveExchangeMgr.Instance.IncExchangeCount();
            }
            else
            {
                ActiveExchangeMgr.Instance.DecExchangeCount();
            }
        }
    }

    /// <summary>
    /// While held, steps repeat every DEFAULT seconds of real time, at most once per frame.
    /// Example: pressed at 10.00 gives a step and a tick at 10.15; a frame at 10.16 steps again and
    /// moves the tick to 10.31. Release clears m_bPress and stops the repeats.
    /// </summary>
    private void Update()
    {
        if (!m_bPress)
        {
            return;
        }

        float fTime = Time.realtimeSinceStartup;
        if (fTime > m_fTick)
        {
            m_fTick = fTime + DEFAULT;
            OnPress(true);
        }
    }
}
