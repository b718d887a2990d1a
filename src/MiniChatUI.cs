/*
 * Drives a compact chat input bar found by path under a root object. Init caches the bar's child
 * objects, records their starting layout and registers event handlers that switch between voice
 * and text input, edit the input text, resize the bar and send messages. Each handler receives its
 * argument boxed as object and casts it, so a payload of the wrong type throws. Init must run
 * before those events fire, and Destory removes the same eight handlers. UpKeyboardByEmotion and
 * DownKeyboardByEmotion move the whole bar up and back by a stored height.
 */
using System;
using UnityEngine;

public class MiniChatUI  
{
    const float BIGGER = 0.5f;
    private GameObject m_MiniObj = null;
    private GameObject m_SoundObj = null;
    private GameObject m_TextObj = null;
    private GameObject m_SoundBtnBack = null;
    private GameObject m_TextBtnBack = null;
    private GameObject m_SoundTextSpeak = null;
    private GameObject m_SoundTextEnd = null;
    private GameObject m_ChatToObj = null;
    private GameObject m_Background = null;
    private GameObject m_InputChatObj = null;
    private GameObject m_ChangeObj = null;
    private UIInput m_Input = null;
    private UILabel m_ChatToLabel = null;
    /// <summary>
    /// Scale and position pairs. The Small values are whatever the scene held when Init ran, and
    /// Init derives the Big values from them.
    /// </summary>
    private Vector3 m_vBackSmallScale;
    private Vector3 m_vBackBigScale;
    private Vector3 m_vInputChatBig;
    private Vector3 m_vInputChatSmall;
    private Vector3 m_vChangeSmall;
    private Vector3 m_vChangeBig;
    private Vector3 m_vMiniObjPos;
    /// <summary>
    /// Holds the height applied by the last UpKeyboardByEmotion, so DownKeyboardByEmotion subtracts
    /// exactly that amount. m_bKeyboardUp stops the shift from being applied twice.
    /// </summary>
    private float m_EmotionHeight = 0.0f;
    private bool m_bKeyboardUp = false;
    
    /// <summary>
    /// Does nothing without a root object. Hiding also closes the emotion selector and deselects
    /// the input field, while showing touches neither.
    /// </summary>
    public void Visiable(bool bShow)
    {
        if (null == m_MiniObj)
        {
            return;
        }
        m_MiniObj.SetActive(bShow);
        
        if (bShow == false)
        {
            EmotionSelector.GetInstance().Show(false);
        }
        if (bShow == false && null != m_Input)
        {
            m_Input.OnSelect(false);
        }
    }

    /// <summary>
    /// The argument is ignored. Widens the background, shows the chat-to row, and moves the input
    /// and change-button groups to the wide positions computed in Init.
    /// </summary>
    void Bigger(object obj)
    {
        if (null != m_Background)
        {
            m_Background.transform.localScale = m_vBackBigScale;
        }
        if (null != m_ChatToObj)
        {
            m_ChatToObj.SetActive(true);
        }
        if (null != m_InputChatObj)
        {
            m_InputChatObj.transform.localPosition = m_vInputChatBig;
        }
        if (null != m_ChangeObj)
        {
            m_ChangeObj.transform.localPosition = m_vChangeBig;
        }
    }

    /// <summary>
    /// Restores the layout captured in Init. Init ends with this call, so the bar starts narrow
    /// with the chat-to row hidden.
    /// </summary>
    void Smaller(object obj)
    {
        if (null != m_Background)
        {
            m_Background.transform.localScale = m_vBackSmallScale;
        }
        if (null != m_ChatToObj)
        {
            m_ChatToObj.SetActive(false);
        }
        if (null != m_InputChatObj)
        {
            m_InputChatObj.transform.localPosition = m_vInputChatSmall;
        }
        if (null != m_ChangeObj)
        {
            m_ChangeObj.transform.localPosition = m_vChangeSmall;
        }
    }

    /// <summary>
    /// strRoot is the hierarchy path of the bar, and every child is looked up beneath it with
    /// GameObject.Find. Find returns only active objects, so a child that is missing or inactive at
    /// this point stays null, and later code skips it through its null checks.
    /// </summary>
    public void Init(string strRoot) 
    {
        EventMgr.Instance.RegisterEvent(EEventType.Chat_SwitchSoundTest, SwitchSoundTest);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_SelectInput, SelectInput);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_Bigger, Bigger);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_Smaller, Smaller);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_SetInput, SetInput);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_DelEmotionInput, DelEmotionInput);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_SendMsg, SendMsg);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_ClearInput, ClearInput);
        m_MiniObj = GameObject.Find(strRoot);
        m_SoundObj = GameObject.Find(strRoot + "/InputPanel/Move/Sound");
        m_TextObj = GameObject.Find(strRoot + "/InputPanel/Move/Text");
        m_SoundBtnBack = GameObject.Find(strRoot + "/ChangeButton/Sound");
        m_TextBtnBack = GameObject.Find(strRoot + "/ChangeButton/Text");
        m_SoundTextSpeak = GameObject.Find(strRoot + "/InputPanel/Move/Sound/SpeakButton/SpeakFont");
        m_SoundTextEnd = GameObject.Find(strRoot + "/InputPanel/Move/Sound/SpeakButton/End");
        m_Background = GameObject.Find(strRoot + "/BottomBack");
        m_ChatToObj = GameObject.Find(strRoot + "/InputPanel/ChatTo");
        m_InputChatObj = GameObject.Find(strRoot + "/InputPanel/Move");
        m_ChangeObj = GameObject.Find(strRoot + "/ChangeButton");

        if (null != m_MiniObj)
        {
            m_vMiniObjPos = m_MiniObj.transform.localPosition;
        }
        if (null != m_ChangeObj)
        {
            // Wide positions are offsets from the captured ones. A change button at x = 300 goes
            // to 228 when widened, and an input group at x = -100 goes to 90.
            m_vChangeSmall = m_ChangeObj.transform.localPosition;
            m_vChangeBig = m_vChangeSmall;
            m_vChangeBig.x -= 72;
        }
        if (null != m_InputChatObj)
        {
            m_vInputChatSmall = m_InputChatObj.transform.localPosition;
            m_vInputChatBig = m_vInputChatSmall;
            m_vInputChatBig.x += 190;
        }
        if (null != m_Background)
        {
            m_vBackSmallScale = m_Background.transform.localScale;
            m_vBackBigScale = m_vBackSmallScale;
            // Only the x scale is replaced, so a background scaled 700 x 80 becomes 1400 x 80 and
            // keeps its y and z.
            m_vBackBigScale.x = 1400;
        }


        GameObject obj = null;
        obj = GameObject.Find(strRoot + "/InputPanel/Move/Text/Input");
        if (null != obj)
        {
            m_Input = obj.GetComponent<UIInput>();
            if (null != m_Input)
            {
                m_Input.onFocus = OnFocus;
                m_Input.maxChars = 50;
            }
        }
        // The stored preference is negated because a true argument to SwitchSoundTest shows text
        // input. With voice preferred, false is passed and the voice panel is shown.
        SwitchSoundTest(!PlayerChat.Instance.ChatInputSound);
        UpdateSoundText(false);
        Smaller(0);
    }

    /// <summary>
    /// Unregisters the eight handlers Init registered, each paired with its own event type. The
    /// cached objects are left as they are.
    /// </summary>
    public void Destory()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SwitchSoundTest, SwitchSoundTest);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SelectInput, SelectInput);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_DelEmotionInput, DelEmotionInput);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_Bigger, Bigger);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_Smaller, Smaller);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SetInput, SetInput);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_SendMsg, SendMsg);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_ClearInput, ClearInput);
    }

    void OnFocus(bool bIsSelect, string input)
    {

    }
    /// <summary>
    /// A null payload casts to null and appends nothing, because string concatenation treats null
    /// as empty.
    /// </summary>
    void SetInput(object obj)
    {
        if( null == m_Input )
        { 
            return;
        }
        string strInput = (string)obj;
        m_Input.text += strInput;
    }
    /// <summary>
    /// Removes one trailing bracketed token. For "hi[ab]" the last character is ']' and the last
    /// '[' is at index 2, so the text becomes "hi". Text that does not end in ']', or has no '[',
    /// is left unchanged.
    /// </summary>
    void DelEmotionInput(object obj)
    {
        string strText = m_Input.text;
        if( string.IsNullOrEmpty(strText)
         || strText[strText.Length - 1] != ']')
        {
            return;
        }
        int i = strText.LastIndexOf('[');
        if (i < 0)
        {
            return;
        }
        strText = strText.Substring(0, i);
        m_Input.text = strText;
    }
    void SelectInput(object obj)
    {
        if (null == m_Input)
        {
            return;
        }
        m_Input.selected = true;
    }
    /// <summary>
    /// true shows the text panel and the voice-button background and hides the voice panel and the
    /// text-button background; false does the reverse. With all four objects present, exactly one
    /// of each pair is active.
    /// </summary>
    void SwitchSoundTest(object obj)
    {
        bool bSound = (bool)obj;
        ShowSound = bSound == false;
        ShowTest = bSound;
        ShowTextBtnBack = bSound == false;
        ShowSoundBtnBack = bSound;
    }
    /// <summary>
    /// true shows the end label and hides the speak label; false does the reverse.
    /// </summary>
    void UpdateSoundText(object obj)
    {
        bool bIsEnd = (bool)obj;
        ShowSoundTextEnd = bIsEnd;
        ShowSoundTextSpeak = bIsEnd == false;
    }

    /// <summary>
    /// SendMsg leaves the text in place, so the field is only emptied through this handler.
    /// </summary>
    void ClearInput(object obj)
    {
        if (null == m_Input)
        {
            return;
        }
        m_Input.text = string.Empty;
    }

    /// <summary>
    /// Sends the current text to the room channel only while the bar is active in the hierarchy.
    /// Empty text is passed on unchanged.
    /// </summary>
    void SendMsg(object obj)
    {
        if( null == m_MiniObj || null == m_Input )
        {
            return;
        }
        if( m_MiniObj.activeInHierarchy == false)//页面上找不到
        {
            return;
        }
        string strText = m_Input.text;

        PlayerChat.Instance.OnChatInputOver(strText, ECHAT_CHANNEL.CHAT_CHANNEL_ROOM);

        EmotionSelector.GetInstance().Show(false);
    }
    /// <summary>
    /// Each Show property wraps one cached object. The getter reports the object's own activeSelf
    /// flag, ignoring its parents, and returns false if the object was not found; the setter does
    /// nothing in that case.
    /// </summary>
    bool ShowSoundTextEnd
    {
        get
        {
            if (null == m_SoundTextEnd)
            {
                return false;
            }
            return m_SoundTextEnd.activeSelf;
        }
        set
        {
            if (null == m_SoundTextEnd)
            {
                return;
            }
            m_SoundTextEnd.SetActive(value);
        }
    }
    bool ShowSoundTextSpeak
    {
        get
        {
            if (null == m_SoundTextSpeak)
            {
                return false;
            }
            return m_SoundTextSpeak.activeSelf;
        }
        set
        {
            if (null == m_SoundTextSpeak)
            {
                return;
            }
            m_SoundTextSpeak.SetActive(value);
        }
    }
    bool ShowTextBtnBack
    {
        get
        {
            if (null == m_TextBtnBack)
            {
                return false;
            }
            return m_TextBtnBack.activeSelf;
        }
        set
        {
            if (null == m_TextBtnBack)
            {
                return;
            }
            m_TextBtnBack.SetActive(value);
        }

    }
    bool ShowSoundBtnBack
    {
        get
        {
            if (null == m_SoundBtnBack)
            {
                return false;
            }
            return m_SoundBtnBack.activeSelf;
        }
        set
        {
            if (null == m_SoundBtnBack)
            {
                return;
            }
            m_SoundBtnBack.SetActive(value);
        }
    }
    bool ShowSound
    {
        get
        {
            if (null == m_SoundObj)
            {
                return false;
            }
            return m_SoundObj.activeSelf;

        }
        set
        {
            if (null == m_SoundObj)
            {
                return;
            }
            m_SoundObj.SetActive(value);
        }
    }
    bool ShowTest
    {
        get
        {
            if (null == m_TextObj)
            {
                return false;
            }
            return m_TextObj.activeSelf;
        }
        set
        {
            if (null == m_TextObj)
            {
                return;
            }
            m_TextObj.SetActive(value);
        }

    }

    /// <summary>
    /// Raises the bar once. From y = -200 with height 300 it moves to 100. Further calls while
    /// raised are ignored, even with a different height, until DownKeyboardByEmotion lowers it by
    /// the stored 300.
    /// </summary>
    public void UpKeyboardByEmotion(float height)
    {
        if (m_bKeyboardUp == false)
		{
			m_EmotionHeight = height;
			Vector3 vPos = m_MiniObj.transform.localPosition;
			vPos.y += height;
			m_MiniObj.transform.localPosition = vPos;
			m_bKeyboardUp = true;
		}
    }
    /// <summary>
    /// Lowers the bar by the height stored when it was raised, so an up/down pair returns it to its
    /// start unless something else moved it in between.
    /// </summary>
    public void DownKeyboardByEmotion( )
    {
		if (m_bKeyboardUp == true)
		{
			Vector3 vPos = m_MiniObj.transform.localPosition;
             vPos.y -= m_EmotionHeight;
			m_MiniObj.transform.localPosition = vPos;
			m_bKeyboardUp = false;
		}
    }


}
