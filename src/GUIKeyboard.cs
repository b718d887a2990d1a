/*
 * Turns presses of one bound key into NGUI-style messages sent to this GameObject: OnPress(true)
 * on key-down, then OnPress(false) and OnClick on key-up. Awake turns the feature off on mobile
 * and console platforms, and Update polls the key each frame only while playing.
 */
using UnityEngine;

//////////////////////////////////////////////////////////////////////////
//作用：将键盘、手柄事件转换成NGUI广播事件，SendMessage给NGUI对象。 
[AddComponentMenu("NGUI/UI/Keyboard Event")]
public class GUIKeyboard : MonoBehaviour
{
    public KeyCode KeyBind;
    /// <summary>
    /// Set on key-down and cleared on key-up, so OnClick fires only on a release that follows a
    /// press seen by this component.
    /// </summary>
    bool LastPressed = false;
    [SerializeField]
    bool UseKeyboard = true;
  
    /// <summary>
    /// Forces UseKeyboard to false on Android, iPhone, PS3 and Xbox 360, overriding the serialized
    /// value; other platforms keep the inspector setting.
    /// </summary>
    void Awake()
    {
        if (Application.platform == RuntimePlatform.Android
            || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            UseKeyboard = false;
        }
        else if (Application.platform == RuntimePlatform.PS3
            || Application.platform == RuntimePlatform.XBOX360)
        {
           
            UseKeyboard = false;
        }
    }

    void Update()
    {
        if (!Application.isPlaying) return;
 
        // A KeyBind of 0 (KeyCode.None) means no key is bound, so nothing is polled.
        if (UseKeyboard && KeyBind != 0)
        {
            ProcessKeyboard();
        }
    }

    void ProcessKeyboard()
    {
        // GetKeyDown and GetKeyUp are true only in the frame the key state changes, so each press
        // or release sends one message.
        bool press = Input.GetKeyDown(KeyBind);
        bool release = Input.GetKeyUp(KeyBind);
       
           
        if( press )
        {
             LastPressed = press;
              // 键盘或手柄按键按下发送OnPress事件
              gameObject.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        }
           
        if( release )
        {
             // OnPress(false) is sent on every release, even one with no tracked press; OnClick
             // additionally needs LastPressed.
             gameObject.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
               // fire the event if last is press and release the key
             if (LastPressed)
             {
               LastPressed = false;
               // 键盘或手柄按键弹起时,先发送OnPress事件,然后发送OnClick事件
               gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
             }
        }
            
    }   
}
