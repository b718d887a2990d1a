/*
 * Turns presses on this mode's buttons into TraditionMode key presses, and treats two presses
 * within 0.1 s as one combined press. A press that matches the key TraditionMode currently expects
 * is sent at once. Any other press is held in static fields that every button instance shares. If
 * a second press comes before the deadline, it sends LeftAndRight, or Max when it comes from the
 * same button. If none comes, Update sends the held key alone.
 */
using UnityEngine;

public class TraditionModeEvent : MonoBehaviour {
	public int BtnType = -1;  
	private const float SAME_PRESS_TIME = 0.1f;  // 2次触发的时间小于0.1s 则认为是同时触发
	private static int m_iLastPressedButton = -1;
	/// <summary>
	/// Despite its name, this holds the deadline (press time plus SAME_PRESS_TIME) after which a
	/// held press is sent on its own.
	/// </summary>
	private static float m_fLastPressTime=0.0f; //上一次点击时间。
    //增强版 判断是否可以点击
    private MusicDemoMain DemoMainScript;


	void Start () {
		m_iLastPressedButton = -1;
		m_fLastPressTime = 0.0f;
        GameObject gameManager = GameObject.Find("/CommonScript/GameLogic");
        if (gameManager != null)
        {
            DemoMainScript = gameManager.GetComponent<MusicDemoMain>();
        }
	}

	void Update () {
		// Every button instance runs this check each frame. Only the instance whose type was held
		// sends it, so the key goes out once.
		if (m_iLastPressedButton != -1 && Time.realtimeSinceStartup > m_fLastPressTime) {
            if (m_iLastPressedButton == BtnType)
            {
                m_iLastPressedButton = -1;
                TraditionMode.Instance.PressKey((TraditionMode.EKeyValue)BtnType);
            }
		}
		TraditionMode.Instance.Update ();
	}

	void OnPress (bool isPressed)
	{
        if (!isPressed)
        {
            return;
        }
        // 增强版 不能点击
        if (!DemoMainScript.CanInput() && !TutorialLogicMain.GetInstance().IsDoingTutorial())
        {
            return;
        }
        if (m_iLastPressedButton != -1)
        {
            if (m_iLastPressedButton != BtnType)
            {
                TraditionMode.Instance.PressKey(TraditionMode.EKeyValue.EKeyType_LeftAndRight);
            }
            else
            {
                TraditionMode.Instance.PressKey(TraditionMode.EKeyValue.EKeyType_Max);
            }
            m_iLastPressedButton = -1;
        }
        else
        {
            if ((int)TraditionMode.Instance.GetInputKeyValue() == BtnType)
            {
                TraditionMode.Instance.PressKey((TraditionMode.EKeyValue)BtnType);
            }
            else
            {
                m_iLastPressedButton = BtnType;
                m_fLastPressTime = Time.realtimeSinceStartup + SAME_PRESS_TIME;
            }
        }
	}
}
