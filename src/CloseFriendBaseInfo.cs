/*
 * Fills a friend's profile panel: Awake finds the title, relation label, photo, mood input, voice
 * control and record button by child path, and SetInfo writes the given values into whichever of
 * them were found. The head icon widget is swapped through UserHeadIconWidget on each call and
 * released when the panel is destroyed.
 */
using UnityEngine;

[AddComponentMenu("welroro/CloseFriend/CloseFriendBaseInfo")]
public class CloseFriendBaseInfo : MonoBehaviour
{
    void Awake()
    {
        cboTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Info/Player");
        txtRelation = NGUITools.FindChildComponent<UILabel>(gameObject, "Info/Relation");
        texHeadIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Info/PhotoGroup/Photo");
        inputMessage = NGUITools.FindChildComponent<UIInput>(gameObject, "LeftMessageGroup/Input");
        cboVoiceCtrl = NGUITools.FindChildComponent<UIVoiceCtrl>(gameObject, "LeftMessageGroup/MessageGroup/VoiceMsg");
        if (null != cboVoiceCtrl)
        {
            cboVoiceCtrl.AutoSize = false;
        }
        objRecordBtn = NGUITools.FindChild(gameObject, "LeftMessageGroup/MessageGroup/ButtonRecord");
    }

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }

    /// <summary>
    /// Null relation and mood text become empty strings, and an empty mood also clears the input's
    /// placeholder. Editing the mood and showing the record button happen only when both the
    /// logic's IsSelf and the self argument are true.
    /// </summary>
    public void SetInfo(bool self, string relation, string name, byte sex, int vipLvl, int tagId, string guildName, 
        string headIconId, string moodMsg, string voiceMsg)
    {
        if (null != cboTitle)
        {
            cboTitle.ResetInfo(name, sex, vipLvl, tagId, guildName);
        }
        if (null != txtRelation)
        {
            if (null == relation)
                relation = string.Empty;
            txtRelation.text = relation;
        }
        if (null != texHeadIcon)
        {
            // Passing the previous widget lets the call replace it; the returned one is kept for
            // the next call and for OnDestroy.
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, headIconId, texHeadIcon);
        }
        if (null != inputMessage)
        {
            if (null == moodMsg)
                moodMsg = string.Empty;
            inputMessage.text = moodMsg;
            if (string.IsNullOrEmpty(moodMsg))
                inputMessage.defaultText = string.Empty;
            inputMessage.enabled = (CloseFriendLogicMain.Instance.IsSelf && self);
        }
        if (null != cboVoiceCtrl)
        {
            // The message data's speaker type follows self, Friend otherwise.
            cboVoiceCtrl.speakerData = new SpeakerData(voiceMsg, self ? ESpeakerType.Self : ESpeakerType.Other);
            cboVoiceCtrl.SetVoiceType(ESpeakerType.Self);
            cboVoiceCtrl.SetCtrlLenMin();
            cboVoiceCtrl.played = true;
        }
        if (null != objRecordBtn)
        {
            objRecordBtn.SetActive(CloseFriendLogicMain.Instance.IsSelf && self);
        }
    }

    public UIInput InputMessage { get { return inputMessage; } }


    private UIPlayerTitle cboTitle;
    private UILabel txtRelation;
    private UITexture texHeadIcon;
    private UserHeadIconWidget headIconWidget;
    private UIInput inputMessage;
    private UIVoiceCtrl cboVoiceCtrl;
    private GameObject objRecordBtn;
}
