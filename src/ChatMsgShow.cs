/*
 * Shows incoming chat messages as rows cloned from a hidden template under a UIGrid, inside a
 * panel found by path in Init. OnRecvChatMsg filters messages by panel activity and channel, and
 * AddMsg trims old rows, clones the template and hands it to a nested ChatMsgItem. That item picks
 * the text or voice layout and applies the sender's VIP styling. After each message the button
 * panel's hide timer is restarted, so it hides itself after a quiet spell. SetPos chooses the
 * normal or mini placement and the line width for rows created after it; Init must run before any
 * other call.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatMsgShow
{
    /// <summary>
    /// Wraps one cloned row: caches its text and voice sub-controls, shows only the one that
    /// matches the record, and owns the row object so Destory removes it.
    /// </summary>
    public class ChatMsgItem
    {
        private GameObject m_Obj;
        private PlayerChatCtrl m_cboTextChatMsgCtrl;
        private PlayerChatCtrl m_cboVoiceChatMsgCtrl;

        private VipName m_vipNameText;
        private VipChatFontColor m_vipTextChatFontColor;
        private VipName m_vipNameVoice;
        private VipChatFacade m_vipChatVoiceBackground;

        private UILabel m_TextLabel;
        private ChatMsgRecord m_Record;

        public ChatMsgItem()
        {
        }

        /// <summary>
        /// Children are looked up by fixed relative paths; a missing child leaves its field null
        /// and later steps skip it. A null obj still stores the record but skips all setup,
        /// including SetInfo.
        /// </summary>
        public void Init(GameObject obj, int nLineWidth, ChatMsgRecord msg)
        {
            m_Obj = obj;
            m_Record = msg;

            if (null == m_Obj)
            {
                return;
            }
            m_vipNameText = NGUITools.FindChildComponent<VipName>(m_Obj, "TextInfo/VipName");
            m_vipTextChatFontColor = NGUITools.FindChildComponent<VipChatFontColor>(m_Obj, "TextInfo/VipChatFont");

            m_vipNameVoice = NGUITools.FindChildComponent<VipName>(m_Obj, "VoiceInfo/VipName");
            m_vipChatVoiceBackground = NGUITools.FindChildComponent<VipChatFacade>(m_Obj, "VoiceInfo/VoiceMsg/VipChatBackground");

            GameObject child = null;
            child = NGUITools.FindChild(m_Obj, "TextInfo/ChatMsg/Label");
            if (null != child)
            {
                m_TextLabel = child.GetComponent<UILabel>();
                if (null != m_TextLabel)
                {
                    m_TextLabel.lineWidth = nLineWidth;
                }
            }

            child = NGUITools.FindChild(m_Obj, "TextInfo");
            if (null != child)
            {
                m_cboTextChatMsgCtrl = child.GetComponent<PlayerChatCtrl>();
                if (null != m_cboTextChatMsgCtrl)
                {
                    m_cboTextChatMsgCtrl.AutoSetVipNameTagPos = true;
                }
                // Both layouts start hidden so that SetInfo alone decides which one appears.
                child.SetActive(false);
            }

            child = NGUITools.FindChild(m_Obj, "VoiceInfo");
            if (null != child)
            {
                m_cboVoiceChatMsgCtrl = child.GetComponent<PlayerChatCtrl>();
                if (null != m_cboVoiceChatMsgCtrl)
                {
                    m_cboVoiceChatMsgCtrl.AutoSetVipNameTagPos = true;
                }
                child.SetActive(false);
            }

            SetInfo();
        }

        private void SetInfo()
        {
            if (m_Record == null)
            {
                return;
            }

            PlayerChatCtrl curPlayerChatCtrl = null;

            // A record with no sound key is a text message; any non-empty key selects the voice
            // layout, and only the matching layout is left active.
            bool boolText = string.IsNullOrEmpty(m_Record.soundNameKey);
            if(null != m_cboTextChatMsgCtrl)
            {
                m_cboTextChatMsgCtrl.gameObject.SetActive(boolText);
            }
            if(null != m_cboVoiceChatMsgCtrl)
            {
                m_cboVoiceChatMsgCtrl.gameObject.SetActive(!boolText);
            }

            if(boolText)
            {
                if (null != m_vipNameText)
                {
                    m_vipNameText.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_Record.fromPlayer, EVipResStyle.Name));
                }
                if (null != m_vipTextChatFontColor)
                {
                    m_vipTextChatFontColor.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_Record.fromPlayer, EVipResStyle.Chat_FontColor));
                }
            }
            else
            {
                if (null != m_vipNameVoice)
                {
                    m_vipNameVoice.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_Record.fromPlayer, EVipResStyle.Name));
                }
                if (null != m_vipChatVoiceBackground)
                {
                    m_vipChatVoiceBackground.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_Record.fromPlayer, EVipResStyle.Chat_Facade));
                }
            }

            // The chosen control receives the message first and is repositioned afterwards, so
            // AdjustMsgPos works on the filled content.
            curPlayerChatCtrl = boolText ? m_cboTextChatMsgCtrl : m_cboVoiceChatMsgCtrl;
            if (null != curPlayerChatCtrl)
            {
                curPlayerChatCtrl.SetMsg(m_Record, true, true);
                curPlayerChatCtrl.AdjustMsgPos();
            }

            // Voice messages play automatically only in a wedding room during the declaration
            // stage, and only when isGuestSay returns false for the sender.
            if (WeddingProcessLogic.Instance.isGuestSay(m_Record.fromCharId) == false && MatchRoom.Instance.bWeddingRoom &&
                WeddingProcessLogic.Instance.eWeddingProcessState == WeddingProcessState.WPS_DECLARATION && curPlayerChatCtrl != null && curPlayerChatCtrl.isVoice)
            {
                curPlayerChatCtrl.Play();
            }
        }

        /// <summary>
        /// Removes the row object at once, within this call, rather than at the end of the frame.
        /// </summary>
        public void Destory()
        {
            if (null != m_Obj)
            {
                GameObject.DestroyImmediate(m_Obj);
            }
        }
    }

    /// <summary>
    /// Label width for new rows; only SetPos sets it, so it stays 0 until SetPos has run with all
    /// markers found.
    /// </summary>
    private int m_nLineWidth;
    GameObject m_objChatMsgShow;
    GameObject m_objButtonInfo;
    GameObject m_objClone;
    UIGrid m_Grid;
    GameObject m_objParent;
    CheckPublicUIChatMsg m_ChatSummaryCheck;
    /// <summary>
    /// Live rows in arrival order, with the oldest at index 0.
    /// </summary>
    private List<ChatMsgItem> m_lstChatCrtl = new List<ChatMsgItem>();

    private Transform m_MiniTrans;
    private Transform m_NormalTrans;

    /// <summary>
    /// Starting local position of the grid parent; AddMsg offsets from it rather than from the
    /// current position, so shifts never accumulate.
    /// </summary>
    private Vector3 m_vPos;
    /// <summary>
    /// Starting position of the panel, restored by ResetChatMsgPos and used as the base for
    /// SetExtChatMsgPos.
    /// </summary>
    private Vector3 m_vOrigChatMsgPos;

    public ChatMsgShow()
    {
    }

    /// <summary>
    /// Everything is resolved from the root path with GameObject.Find, which only returns active
    /// objects, so the template must still be active when this runs; it is hidden further down. The
    /// button panel gets a CheckPublicUIChatMsg if it has none, wired to hide that same panel.
    /// </summary>
    public void Init(string strRoot)
    {
        m_objChatMsgShow = GameObject.Find(strRoot);
        m_objButtonInfo = GameObject.Find(strRoot + "/ButtonInfo");
        m_objClone = GameObject.Find(strRoot + "/ButtonInfo/ItemCopy");
        m_objParent = GameObject.Find(strRoot + "/ButtonInfo/Grid");

        if (null != m_objChatMsgShow)
        {
            m_vOrigChatMsgPos = m_objChatMsgShow.transform.localPosition;
        }

        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
            m_vPos = m_objParent.transform.localPosition;
        }

        if (null != m_objClone)
        {
            // Hidden so the template never shows as a row itself; each clone is activated in
            // AddMsg.
            m_objClone.SetActive(false);
        }

        if (null != m_objButtonInfo)
        {
            m_ChatSummaryCheck = m_objButtonInfo.GetComponent<CheckPublicUIChatMsg>();
            if (null == m_ChatSummaryCheck)
            {
                m_ChatSummaryCheck = m_objButtonInfo.AddComponent<CheckPublicUIChatMsg>();
            }
            if (null != m_ChatSummaryCheck)
            {
                m_ChatSummaryCheck.SetCtrl(m_objButtonInfo);
            }
        }

        GameObject objLoc = null;
        objLoc = GameObject.Find(strRoot + "/ButtonInfoPos");
        if (null != objLoc)
        {
            m_NormalTrans = objLoc.transform;
        }

        objLoc = GameObject.Find(strRoot + "/MiniButtonInfoPos");
        if (null != objLoc)
        {
            m_MiniTrans = objLoc.transform;
        }
    }

    public void Destory()
    {
    }

    /// <summary>
    /// Needs all three objects, otherwise nothing changes, not even the width. The marker's x scale
    /// is read as the label width, e.g. a scale x of 400.7 gives 400. Only rows added afterwards
    /// use it.
    /// </summary>
    public void SetPos(bool bMini)
    {
        if(null == m_objButtonInfo || null == m_MiniTrans || null == m_NormalTrans)
        {
            return;
        }

        m_objButtonInfo.transform.localPosition = bMini ? m_MiniTrans.localPosition : m_NormalTrans.localPosition;

        m_nLineWidth = bMini ? (int)m_MiniTrans.localScale.x : (int)m_NormalTrans.localScale.x;
    }

    public void Visiable(bool bVisiable)
    {
        if (null == m_objChatMsgShow)
        {
            return;
        }
        m_objChatMsgShow.SetActive(bVisiable);
    }

    void AddMsg(PlayerChat.ChatMsgParam param)
    {
        if (param == null || null == m_objParent || null == m_objClone)
        {
            return;
        }
        ChatMsgRecord msg = param.msg;
        if(msg == null)
        {
            return;
        }
        // While in a dance room, messages from any channel other than the room channel are
        // dropped.
        if (param.channel != ECHAT_CHANNEL.CHAT_CHANNEL_ROOM && MusicDemoMain.InDanceRoom)
        {
            return;
        }

        GameObject obj = UnityEngine.Object.Instantiate(m_objClone) as GameObject;
        if (null == obj)
        {
            return;
        }

        if(null != m_objButtonInfo)
        {
            // A new message reveals the button panel again after the timer may have hidden it.
            m_objButtonInfo.SetActive(true);
        }

        // Outside a dance room countmax is 0, so every existing row is destroyed and only the
        // newest message shows. In a dance room the loop trims the list to 6 before adding, which
        // leaves at most 7 rows.
        int countmax = 0;

        if(MusicDemoMain.InDanceRoom)
        {
            countmax = 6;
        }

        while(m_lstChatCrtl.Count > countmax)
        {
            if(m_lstChatCrtl[0] != null)
            {
                m_lstChatCrtl[0].Destory();
            }
            m_lstChatCrtl.RemoveAt(0);
        }
        

        // The clone is reparented first so that the scale and position that follow are local to
        // the grid.
        obj.transform.parent = m_objParent.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        obj.SetActive(true);

        ChatMsgItem item = new ChatMsgItem();
        item.Init(obj, m_nLineWidth, msg);
        m_lstChatCrtl.Add(item);

        // The parent is raised one cell height for each row beyond the first; e.g. 3 rows with
        // cellHeight 40 put it 80 above m_vPos.y, while a single row leaves it at m_vPos.
        int nNum = m_lstChatCrtl.Count - 1;
        nNum = nNum < 0 ? 0 : nNum;
        m_objParent.transform.localPosition = new Vector3(m_vPos.x, m_vPos.y + nNum * m_Grid.cellHeight, m_vPos.z);

        if (null != m_Grid)
        {
            // Asks the grid to lay out its children again, including the new row.
            m_Grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Messages are ignored while the panel is inactive in the hierarchy. objParam must be a
    /// PlayerChat.ChatMsgParam, or the cast throws.
    /// </summary>
    public void OnRecvChatMsg(object objParam)
    {
        if(!m_objChatMsgShow.activeInHierarchy)
        {
            return;
        }

        PlayerChat.ChatMsgParam param = (PlayerChat.ChatMsgParam)objParam;
        if (null == param)
        {
            return;
        }

        // In an invite room or a dance room, only room-channel messages pass.
        if(MatchRoom.Instance.InInviteRoom || MusicDemoMain.InDanceRoom)
        {
            if(param.channel != ECHAT_CHANNEL.CHAT_CHANNEL_ROOM)
            {
                return;
            }
        }

        AddMsg(param);

        // In an invite room the hide timer is not restarted here.
        if(!MatchRoom.Instance.InInviteRoom)
        {
            m_ChatSummaryCheck.ResetTimer();
        }
    }

    public void ResetTimer()
    {
        if (null != m_ChatSummaryCheck)
        {
            m_ChatSummaryCheck.ResetTimer();
        }
    }

    /// <summary>
    /// Destroys every row object and empties the list; the grid parent's offset is left as it was.
    /// </summary>
    public void ClearMsg()
    {
        if(null == m_lstChatCrtl)
        {
            return;
        }
        for (int i = 0; i < m_lstChatCrtl.Count; i++)
        {
            if(null != m_lstChatCrtl[i])
            {
                m_lstChatCrtl[i].Destory();
            }
        }
        m_lstChatCrtl.Clear();
    }

    public void ResetChatMsgPos()
    {
        m_objChatMsgShow.transform.localPosition = m_vOrigChatMsgPos;
    }

    /// <summary>
    /// Offsets from the original position, not the current one, so repeated calls do not add up;
    /// e.g. height 50 places the panel 50 above its original y.
    /// </summary>
    public void SetExtChatMsgPos(int height)
    {
        if (null != m_objChatMsgShow)
        {
            Vector3 vPos = m_vOrigChatMsgPos;
            vPos.y += height;
            m_objChatMsgShow.transform.localPosition = vPos;
        }
    }
}
