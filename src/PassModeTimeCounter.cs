/*
 * Counts down from Counter once per second on a child label, then hides its own object and sends
 * funcName to objTarget. Enabling the object starts the countdown and disabling it cancels the
 * countdown. The PassMode_ShowResetPassModeRoomCounter event toggles the object, so it restarts or
 * stops the timer.
 */
using UnityEngine;

public class PassModeTimeCounter : MonoBehaviour 
{
    #region members
    UILabel txtCounter;
    #endregion

    #region properties
    public float Counter = 30f;
    public GameObject objTarget;
    public string funcName = string.Empty;

    float curr = 0;
    #endregion

    #region event
    void Awake()
    {
        EventMgr.Instance.RegisterEvent(EEventType.PassMode_ShowResetPassModeRoomCounter, OnShowResetCounter);
        txtCounter = NGUITools.FindChildComponent<UILabel>(this.gameObject, "CountNumber");

        if (null != txtCounter)
        {
            txtCounter.text = Counter.ToString();
        }
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.PassMode_ShowResetPassModeRoomCounter, OnShowResetCounter);
    }

    void OnEnable()
    {
        Start();
    }

    void OnDisable()
    {
        Stop();
    }

    /// <summary>
    /// Also runs on every enable. Calling Stop first keeps repeated starts from stacking timers.
    /// </summary>
    public void Start()
    {
        Stop();

        curr = Counter;
        if (null != txtCounter)
        {
            txtCounter.text = curr.ToString();
        }
        InvokeRepeating("Tick", 1, 1);
        // Launch comes one second after the last tick. With Counter 30, ticks show 29 down to 0
        // over 30 seconds and Launch runs at 31.
        Invoke("Launch", Counter + 1);
    }

    public void Stop()
    {
        if (IsInvoking())
        {
            CancelInvoke();
        }
    }

    void Tick()
    {
        curr--;

        if (curr >= 0 && null != txtCounter)
        {
            txtCounter.text = curr.ToString();
        }
    }

    void Launch()
    {
        this.gameObject.SetActive(false);

        if (null != objTarget)
        {
            objTarget.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnShowResetCounter(object param)
    {
        bool show = (bool)param;
        this.gameObject.SetActive(show);
    }
    #endregion
}
