/*
 * Fills one chat row from a ChatMsgRecord and lays out its VIP badge, name, tag and text or voice
 * body. Awake looks up child widgets by path, and Start records where the message body starts. The
 * public SetMsg stores the record and unpacks it into the private SetMsg, which sets each widget
 * and positions them with a running x cursor. The stored record backs the read-only properties,
 * the reported flag and the tag parsing helpers, and ResetCtrl clears it so the row can be reused.
 * InitCtrlByTemplate copies transforms, active flags and widget pivots from another row onto this
 * one, pairing children by name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("welroro/Chat/PlayerChatCtrl")]
//聊天窗口中的一条聊天信息的基本显示物件
public class PlayerChatCtrl : MonoBehaviour
{
    /// <summary>
    /// Record last passed to the public SetMsg; it is null before that and after ResetCtrl, and the
    /// getters below return a default value while it is null.
    /// </summary>
    private ChatMsgRecord msg;

    private UILabel txtName;   // 名字
    private UILabel txtTime;   // 时间
    private UILabel m_Label1;
    private UILabel m_Label2;
    private VipName m_scriptVipName;
    private UIChatMsgCtrl cboChatMsg; // 聊天语句
    private UIVoiceCtrl cboChatVoice; // 语音聊天

    private UISprite m_vipLevel;
    private GameObject objTagGroup;
    public UILabel labTag;
    public UISprite sprTagBack;

    /// <summary>
    /// Local position of the message body, captured in Start; when both a text and a voice body
    /// exist the voice position wins because it is assigned last.
    /// </summary>
    private Vector3 vOrigMsgPos;
    /// <summary>
    /// While false, SetMsg leaves the name and the tag group where the prefab placed them.
    /// </summary>
    private bool autoSetNamePos;
    private bool autoSetMsgPos = true;

    /// <summary>
    /// While false, the layout for another player's whisper still moves the name and Label2 but
    /// leaves the message body in place.
    /// </summary>
    public bool AutoSetMsgPos    //自动设置文本消息的位置
    {
        set { autoSetMsgPos = value; }
        get { return autoSetMsgPos; }
    }
    public bool AutoSetVipNameTagPos {
        set { autoSetNamePos = value; }
        get { return autoSetNamePos; }
    }
    
    //播放语音
    public void Play()
    {
        if (null != cboChatVoice)
        {
            cboChatVoice.Play();
        }
    }

    /// <summary>
    /// The layout follows a running cursor, nameRightX, that starts at the badge position and moves
    /// past each shown element plus a 10-unit gap. Badge, name and tag must be handled in this
    /// order because each step reads the cursor the previous one left. Whisper rows are re-laid out
    /// at the end.
    /// </summary>
    private void SetMsg( bool bSelf, bool played, bool bText, string name, byte sex, string msg, string time,
                        bool bForceOther, ECHAT_CHANNEL eType, bool bPublic, ZenmeTec.PlayerBaseInfo baseInfo)
    {
        //名字右边的位置x
        float nameRightX = 0;
        const float space = 10;//间距
        float balanceX = 0;  //平衡位置参数，用于记录某个控件向左移动，应该向左移动补偿

        if (null != m_vipLevel && null != m_vipLevel.sprite)
        {
            bool bShow = false;
            // balanceX keeps the badge width even when the badge ends up hidden, and the layout
            // for another player's whisper adds it after the name. Example: a 40-wide badge at x=0
            // and a 60-wide name give cursor 0+40+10=50, so the name goes to 50 and the tag group
            // to 50+60+10=120.
            balanceX = m_vipLevel.sprite.outer.width;
            nameRightX = m_vipLevel.gameObject.transform.localPosition.x;
            if (null != baseInfo)
            {
                // A badge is shown only for levels from 1 up to the VIP level count from the data
                // loader, so that the sprite name "VIP<n>" exists; the sprite's outer size then
                // becomes its scale.
                if (baseInfo.VipLevel > 0 && GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevelCount() >= baseInfo.VipLevel)
                {
                    string vipSpriteName = "VIP" + baseInfo.VipLevel.ToString();
                    m_vipLevel.spriteName = vipSpriteName;
                    if (null != m_vipLevel.sprite)
                    {
                        m_vipLevel.transform.localScale = new Vector3(m_vipLevel.sprite.outer.width,
                                                                    m_vipLevel.sprite.outer.height, 1);
                    }

                    bShow = true;
                }

                // The grouping is (own message in the world or company channel) or any system
                // message, so system rows never show the badge, whoever sent them.
                if (bSelf && (eType == ECHAT_CHANNEL.CHAT_CHANNEL_WORLD ||
                    eType == ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY) || eType == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM)
                {
                    bShow = false;
                }
            }
            else
            {
                bShow = false;
            }

            m_vipLevel.gameObject.SetActive(bShow);
            if (bShow)
            {
                nameRightX = nameRightX + balanceX + space;
            }
        }

        if (null != txtName)
        {
            // Non-whisper names get a " : " suffix; whisper rows frame the name with Label1 and
            // Label2 instead.
            if (eType != ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER)
            {
                txtName.text = name + " : ";
            }
            else
            {
                txtName.text = name;
            }

            if (eType == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM)
            {
                txtName.color = UIVoiceCtrl.colorSysTxt;
                txtName.effectColor = UIVoiceCtrl.colorSysTxtEff;
            }
            else
            {
                txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(sex);
                txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(sex);
            }

            if (AutoSetVipNameTagPos)
            {
                Vector3 nameLocalPos = txtName.gameObject.transform.localPosition;
                nameLocalPos.x = nameRightX;
                txtName.gameObject.transform.localPosition = nameLocalPos;

                Vector2 nameSize = txtName.textRelativeSize;
                // The width in parent units is the label's relative text size times its x scale;
                // the cursor then moves past it plus the gap.
                float nameWidth = nameSize.x * txtName.cachedTransform.localScale.x;

                nameRightX = nameLocalPos.x + nameWidth + space;
            }

            // The collider is sized to the unscaled text width and centred on it, so a click hits
            // the printed name; it sits in the label's own space, where the scale is not applied.
            BoxCollider nameColl = txtName.gameObject.GetComponent<BoxCollider>();
            if (null != nameColl)
            {
                Vector2 nameSize = txtName.textRelativeSize;
                Vector3 collSize = nameColl.size;
                Vector3 collCenter = nameColl.center;
                collSize.x = nameSize.x;
                collCenter.x = nameSize.x / 2;//名字超链配置为轴心居中，方便碰撞体
                nameColl.size = collSize;
                nameColl.center = collCenter;
            }
        }

        PlayerTag tagEntry = null;
        if (null != baseInfo)
        {
            // Without player info, tagEntry stays null and both the tag label and its background
            // are hidden.
            tagEntry = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag((int)baseInfo.TagId);
        }

        if (null != labTag)
        {
            if (AutoSetVipNameTagPos)
            {
                // Assumes objTagGroup, found at "TagGroup" in Awake, exists whenever labTag does.
                Vector3 tagLocalPos = objTagGroup.transform.localPosition;
                tagLocalPos.x = nameRightX;
                objTagGroup.transform.localPosition = tagLocalPos;
            }
            labTag.gameObject.SetActive(null != tagEntry);
            if (null != tagEntry)
            {
                labTag.text = tagEntry.Word;
                // Colours come from the tag table as strings, parsed by NGUITools.ParseColor from
                // offset 0.
                labTag.color = NGUITools.ParseColor(tagEntry.FontColor, 0);
            }
        }
        if (null != sprTagBack)
        {
            sprTagBack.gameObject.SetActive(null != tagEntry);
            if (null != tagEntry)
            {
                sprTagBack.color = NGUITools.ParseColor(tagEntry.BgColor, 0);
            }
        }

        if (null != txtTime)
        {
            txtTime.text = time;
        }

        if (bText)
        {
            if (null != cboChatMsg)
            {
                // bForceOther makes the body draw as another player's even for one's own message,
                // while whiteStyle still follows the real sender.
                cboChatMsg.isSelf = bForceOther ? false : bSelf;
                cboChatMsg.ChatMsg = msg;

                cboChatMsg.whiteStyle = bSelf;
                //非白色风格
                cboChatMsg.sysStyle = (eType == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM);
                cboChatMsg.SetChatStyle(baseInfo);
            }
        }
        else
        {
            if (null != cboChatVoice)
            {
                // For voice rows msg holds the sound key, and played comes from the record, so a
                // voice message that has already been heard stays marked when the row is rebuilt.
                ESpeakerType speakerType = bSelf ? ESpeakerType.Self : ESpeakerType.Other;

                cboChatVoice.speakerData = new SpeakerData(msg, speakerType);
                cboChatVoice.played = played;

                if (bForceOther)
                {
                    cboChatVoice.ResetCollider(bForceOther);
                }

                //跟文本消息处理不一样  因为这里有多条样式，不能直接封装成函数
                cboChatVoice.SetChatStyle(baseInfo);
            }
        }

        // The condition amounts to "not self, or a whisper"; the decal id under key 1 becomes the
        // VIP name resource.
        if (!bSelf || (bSelf && eType == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER))
        {
            if (null != m_scriptVipName && null != baseInfo
                && (null != baseInfo.VipDecalIds) && baseInfo.VipDecalIds.ContainsKey((Byte)1))
            {
                m_scriptVipName.ResId = (int)baseInfo.VipDecalIds[(Byte)1];
            }
        }

        //Chat值移动框体
        GameObject msgObj = null;
        // Picks the body that matches the message kind, so the whisper layout moves the one that
        // is visible.
        if (bText)
        {
            if (null != cboChatMsg)
            {
                msgObj = cboChatMsg.gameObject;
            }
        }
        else
        {
            if (null != cboChatVoice)
            {
                msgObj = cboChatVoice.gameObject;
            }
        }

        bool bIsWhiper = eType == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER;
        if (m_Label1 != null)
        {
            m_Label1.gameObject.SetActive(bIsWhiper);
        }
        if (m_Label2 != null)
        {
            m_Label2.gameObject.SetActive(bIsWhiper);
        }

        //分享展示发言者文字隐藏，为了美观
        if (!bPublic && null != txtName)
        {
            // In non-public rows the sender's own name is hidden unless the message is a whisper.
            txtName.gameObject.SetActive(bIsWhiper || !bSelf);
        }
        if (bIsWhiper )
        {
            // Own whisper runs right to left from Label2's x, and each element is placed at the
            // cursor minus its width minus 10; the body's width is taken from its localScale.x.
            // Example: Label2 at 300, a name 60 wide goes to 230, a Label1 40 wide to 180, and a
            // body with scale 100 to 70.
            if (bSelf)
            {
                float x = 0.0f;
                Vector3 pos = Vector3.zero;

                if (m_Label2 != null)
                {
                    x = m_Label2.transform.localPosition.x;
                }

                if (txtName != null && txtName.gameObject != null)
                {
                    txtName.pivot = UIWidget.Pivot.Left;
                    Vector2 nameSize = txtName.textRelativeSize;
                    float nameWidth = nameSize.x * txtName.cachedTransform.localScale.x;
                    x = x-nameWidth;
                    x = x - 10;
                    pos = txtName.gameObject.transform.localPosition;
                    pos.x = x;
                    txtName.gameObject.transform.localPosition = pos;
                }

                if (m_Label1 != null)
                {
                    Vector2 nameSize = m_Label1.textRelativeSize;
                    x = x - nameSize.x * m_Label1.cachedTransform.localScale.x;
                    x = x - 10;
                    pos = m_Label1.gameObject.transform.localPosition;
                    pos.x = x;
                    m_Label1.gameObject.transform.localPosition = pos;
                }

                if (msgObj != null)
                {
                    x = x - msgObj.transform.localScale.x;
                    x = x - 10;
                    pos = msgObj.transform.localPosition;
                    pos.x = x;
                    msgObj.transform.localPosition = pos;
                }
            }
            else
            {
                // Another player's whisper runs left to right from Label1's x: the cursor skips
                // the name, the gap and balanceX, Label2 goes there, and the body follows Label2
                // plus a gap.
                float x=0.0f;
                Vector3 pos=Vector3.zero;

                if (m_Label1 != null)
                {
                    x = m_Label1.gameObject.transform.localPosition.x;
                }

                if (txtName != null)
                {
                    txtName.pivot = UIWidget.Pivot.Left;
                    Vector2 nameSize = txtName.textRelativeSize;
                    x = x + nameSize.x * txtName.cachedTransform.localScale.x + 10.0f+balanceX;
                }

                if (m_Label2 != null)
                {
                    pos = m_Label2.gameObject.transform.localPosition;
                    pos.x = x;
                    m_Label2.gameObject.transform.localPosition = pos;

                    Vector2 infoSize = m_Label2.textRelativeSize;
                    x = x + infoSize.x * m_Label2.cachedTransform.localScale.x + 10.0f;
                }

                if (msgObj != null && AutoSetMsgPos)
                {
                    pos = msgObj.transform.localPosition;
                    pos.x = x;
                    msgObj.transform.localPosition = pos;
                }
            }
        }
    }

    /// <summary>
    /// The time argument is a fixed string, and Awake hides the Time object in any case.
    /// </summary>
    public void SetMsg(ChatMsgRecord msg, bool bForceOther = false, bool bPublic = false)
    {
        this.msg = msg;
        long accountId = 0;
        string name = null;
        string msgContentKey = null;

        bool bSelfChat = msg.self;
        bool bText = msg.isText;
        name = msg.fromName;
        accountId = bSelfChat ? ControlPlayer.PlayerAccountId : msg.fromAccountId;
        // A single string carries the text content or the sound key, and the private SetMsg
        // interprets it according to bText.
        msgContentKey = bText ? msg.content : msg.soundNameKey;
        SetMsg(bSelfChat, msg.played, bText, name, msg.fromSex, msgContentKey, "0000-00-00", bForceOther, msg.msgType, bPublic, msg.fromPlayer);
    }

    public bool IsSelf
    {
        // Returns false until a message has been set.
        get { return null == Msg ? false : Msg.self; }
    }

    public string PlayerName
    {
        get { return msg == null ? string.Empty : msg.fromName; }
    }

    public ECHAT_CHANNEL Channel
    {
        // CHAT_CHANNEL_MAX is returned when no message is set.
        get { return msg == null ? ECHAT_CHANNEL.CHAT_CHANNEL_MAX : msg.Channel; }
    }

    public ChatMsgRecord Msg
    {
        get{ return msg;}
    }

    public string szChatTextMsg
    {
        get { return null == cboChatMsg ? string.Empty : cboChatMsg.ChatMsg;}
    }

    public Vector2 NameSize
    {
        get
        {
            Vector2 size = Vector2.zero;
            if (null != txtName)
                size = NGUIMath.CalculateRelativeWidgetBounds(this.gameObject.transform, txtName.gameObject.transform).size;

            return size;
        }
    }

    public UILabel NameLabel { get { return txtName; } }

    /// <summary>
    /// The text body takes precedence over the voice body; the result is null when the row has
    /// neither.
    /// </summary>
    public UISprite Background
    {
        get
        {
            if (null != cboChatMsg)
            {
                return cboChatMsg.Background;
            }
            else if (null != cboChatVoice)
            {
                return cboChatVoice.Background;
            }
            return null;
        }
    }

    /// <summary>
    /// True whenever the prefab has a VoiceMsg child, whatever kind the current message is.
    /// </summary>
    public bool isVoice
    {
        get
        {
            return null != cboChatVoice;
        }
    }

    public bool isReported { 
        get
        {
            // Setting the flag does nothing while no message is set.
            return null == msg ? false : msg.reported;
        }
        set
        {
            if (null != msg)
            {
                msg.reported = value;
            }
        }
    }

    public float Height
    {
        get
        {
            if (null != cboChatMsg)
            {
                // Uses the same text-first precedence as Background, and returns 0 when the row
                // has neither body.
                return cboChatMsg.Height;
            }
            else if (null != cboChatVoice)
            {
                return cboChatVoice.Height;
            }

            return 0.0f;
        }
    }

    /// <summary>
    /// Clears the record and resets the child controls for reuse; positions moved by SetMsg are not
    /// restored here.
    /// </summary>
    public void ResetCtrl()
    {
        msg = null;

        if (null != m_scriptVipName)
        {
            m_scriptVipName.Reset(0);
        }
        if (null != cboChatMsg)
        {
            cboChatMsg.ResetCtrl();
        }
        if (null != cboChatVoice)
        {
            cboChatVoice.ResetCtrl();
        }
    }

    /// <summary>
    /// Restores the text body to the position captured in Start; requires cboChatMsg.
    /// </summary>
    public void ResetMsgPos()
    {
        cboChatMsg.gameObject.transform.localPosition = vOrigMsgPos;
    }
    /// <summary>
    /// Puts the body right at the name's right edge with no gap, keeping the original y and z; it
    /// returns early when there is no name label.
    /// </summary>
    public void AdjustMsgPos()
    {
        float x;
        if (null == txtName)
        {
            return;
        }
        x = txtName.gameObject.transform.localPosition.x;
        Vector2 nameSize = txtName.textRelativeSize;
        float nameWidth = nameSize.x * txtName.cachedTransform.localScale.x;
        
        Vector3 msgOrigPos= new Vector3(x+nameWidth, vOrigMsgPos.y, vOrigMsgPos.z);
        if (null != cboChatMsg)
        {
            cboChatMsg.gameObject.transform.localPosition = msgOrigPos;
        }
        if (null != cboChatVoice)
        {
            cboChatVoice.gameObject.transform.localPosition = msgOrigPos;
        }
    }

    /// <summary>
    /// Swaps in a new text body; vOrigMsgPos still holds the position captured from the old one in
    /// Start.
    /// </summary>
    public void ResetChatMsgCtrl(UIChatMsgCtrl ctrl)
    {
        cboChatMsg = ctrl;
    }
    /// <summary>
    /// Example: "Tom" becomes "&lt;LK:Tom&gt;Tom&lt;-&gt;"; null or empty names are returned
    /// unchanged.
    /// </summary>
    public static string MakeNameLink(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return name;
        }
        return "<LK:" + name + ">" + name + "<->";
    }
    /// <summary>
    /// Finds the first "&lt;flag:" in the text or sound key, cuts to the next "&lt;-&gt;", splits
    /// on ':' and returns every piece after the first. The substring ends one character before
    /// "&lt;-&gt;". A missing record, string, tag or terminator gives an empty list.
    /// </summary>
    public List<string> ParseChatMsgExtParamList(string startFlag)
    {
        List<string> extParamList = new List<string>();
        if (null == msg)
        {
            return extParamList;
        }

        string strMsg = msg.isText ? msg.content : msg.soundNameKey;
        if (null == strMsg)
        {
            return extParamList;
        }

        string searchTag = "<" + startFlag + ":";
        int startPos = strMsg.IndexOf(searchTag);
        if (-1 == startPos)
        {
            return extParamList;
        }

        int endPos = strMsg.IndexOf("<->", startPos);
        if (endPos <= startPos || -1 == endPos)
        {
            return extParamList;
        }
        strMsg = strMsg.Substring(startPos, (endPos - startPos - 1));

        string[] strParams = strMsg.Split(':');
        if (null != strParams && strParams.Length > 1)
        {
            for (int i = 1; i < strParams.Length; ++i)
            {
                extParamList.Add(strParams[i]);
            }
        }
        return extParamList;
    }

    public bool isGuildRecruit
    {
        get
        {
            return null != msg && msg.isGuildRecruit;
        }
    }

    //当前聊天信息文本中是否有制定的字符串
    public bool HaveChatMsgExtParamList(string startFlag)
    {
        // The list is never null, so this reduces to a non-empty check.
        List<string> extParamList = ParseChatMsgExtParamList(startFlag);

        return null != extParamList && 0 != extParamList.Count;
    }

    /// <summary>
    /// All lookups go by child path, so if a child is renamed in the prefab its field stays null
    /// and the matching steps in SetMsg are skipped.
    /// </summary>
    void Awake()
    {
        txtName = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Name");
        txtTime = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Time/Label");
        cboChatMsg = NGUITools.FindChildComponent<UIChatMsgCtrl>(this.gameObject, "ChatMsg");
        m_Label1 = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Label1");
        m_Label2 = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Label2");
        m_vipLevel = NGUITools.FindChildComponent<UISprite>(this.gameObject, "VipLevel");
        objTagGroup = NGUITools.FindChild(this.gameObject, "TagGroup");
        labTag = NGUITools.FindChildComponent<UILabel>(this.gameObject, "TagGroup/Tag");
        sprTagBack = NGUITools.FindChildComponent<UISprite>(this.gameObject, "TagGroup/Back");

        GameObject timeObj = NGUITools.FindChild(this.gameObject, "Time");
        if ( null != timeObj)
        {
            // The time row is always hidden, so the time text set in SetMsg is not displayed.
            timeObj.SetActive(false);
        }

        //语音聊天项
        cboChatVoice = NGUITools.FindChildComponent<UIVoiceCtrl>(this.gameObject, "VoiceMsg");
        if (null != cboChatVoice)
        {
            // The voice control calls back here after playback so the record is marked as played.
            cboChatVoice.onVoicePlayCallback = OnVoicePlayed;
        }

        m_scriptVipName = NGUITools.FindChildComponent<VipName>(this.gameObject, "VipName");
    }

    void Start()
    {
        if (null != cboChatMsg)
        {
            vOrigMsgPos = cboChatMsg.gameObject.transform.localPosition;
        }
        if ( null != cboChatVoice )
        {
            vOrigMsgPos = cboChatVoice.gameObject.transform.localPosition;
        }
    }

    void OnVoicePlayed()
    {
        if (null != msg)
        {
            msg.played = true;
        }
    }

    /// <summary>
    /// Copies layout from the template onto this row. The template is switched on for the copy and
    /// then set back to its previous active state, and a failure is only logged.
    /// </summary>
    public void InitCtrlByTemplate(PlayerChatCtrl ctrl)
    {
        if (null == ctrl)
        {
            return;
        }
        bool ctrlPinActive = ctrl.gameObject.activeSelf;
        ctrl.gameObject.SetActive(true);
        bool success = CopySomeInfo(this.transform, ctrl.gameObject.transform);
        if (!success)
        {
            ClientLog.Instance.LogError("PlayerChatCtrl  InitCtrlByTemplate Failed. Name = " + this.name);
        }
        ctrl.gameObject.SetActive(ctrlPinActive);
    }

    /// <summary>
    /// Called with this row as dst and the template as src. Children are paired by sorting both
    /// lists by name, so sibling names must match. A widget present on only one side fails the
    /// whole copy. A child-count mismatch is logged but returns true, skipping only that subtree.
    /// </summary>
    bool CopySomeInfo(Transform dst, Transform src)
    {
        if (null == dst || null == src)
        {
            return false;
        }
        //只是拷贝模版中的相关信息到自身下面
        dst.localPosition = src.localPosition;
        dst.localRotation = src.localRotation;
        dst.localScale = src.localScale;

        // dst's active state follows src, and pivots are copied only when the source is active.
        dst.gameObject.SetActive(src.gameObject.activeSelf);
        if (src.gameObject.activeSelf)
        {
            UIWidget widegetSrc = src.GetComponent<UIWidget>();
            UIWidget widegetDst = dst.GetComponent<UIWidget>();
            if (null != widegetSrc && null == widegetDst
                || null == widegetSrc && null != widegetDst)
            {
                ClientLog.Instance.LogError("PlayerChatCtrl  CopySomeInfo  src = " + src.name + "    dst = " + dst.name + "   UIWidget Not Match.");
                return false;
            }
            if (null != widegetSrc && null != widegetDst)
            {
                widegetDst.pivot = widegetSrc.pivot;
            }
        }

        if (dst.childCount != src.childCount)
        {
            ClientLog.Instance.LogError("PlayerChatCtrl  CopySomeInfo  src = " + src.name + "    dst = " + dst.name + "   ChildCount Not Match.");
            return true;
        }
        List<Transform> childSrc = new List<Transform>(src.childCount);
        List<Transform> childDst = new List<Transform>(dst.childCount);
        for (int i = 0; i < src.childCount; ++i)
        {
            childSrc.Add(src.GetChild(i));
            childDst.Add(dst.GetChild(i));
        }

        childSrc.Sort(TransNameCompare);
        childDst.Sort(TransNameCompare);
        for (int i = 0; i < childSrc.Count; ++i)
        {
            bool success = CopySomeInfo(childDst[i], childSrc[i]);
            if (!success)
            {
                return false;
            }
        }
        return true;
    }

    int TransNameCompare(Transform t1, Transform t2)
    {
        // string.Compare here is culture-sensitive, and both lists are sorted with the same rule.
        return string.Compare(t1.name, t2.name);
    }
}
