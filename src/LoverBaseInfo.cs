/*
 * Fills the lover profile block. Awake looks up the title, relation, photo, mood input, voice
 * control and record button by child path once, and SetInfo then writes a profile into whichever
 * of them were found. SetInfo keeps the head icon widget it obtains so that OnDestroy can release
 * it.
 */
using UnityEngine;

/// <summary>
/// <see cref="LoverBaseInfo"/>
/// </summary>
[AddComponentMenu( "welroro/Lover/LoverBaseInfo" )]
public class LoverBaseInfo : MonoBehaviour
{
    UIPlayerTitle cboTitle = null;
    UILabel txtRelation = null;
    UITexture texHeadIcon = null;
    UserHeadIconWidget headIconWidget = null;
    UIInput inputMessage = null;
    UIVoiceCtrl cboVoiceCtrl = null;
    GameObject objRecordBtn = null;

    void Awake()
    {
        cboTitle = NGUITools.FindChildComponent<UIPlayerTitle>( gameObject, "Info/Player" );
        txtRelation = NGUITools.FindChildComponent<UILabel>( gameObject, "Info/Relation" );
        texHeadIcon = NGUITools.FindChildComponent<UITexture>( gameObject, "Info/PhotoGroup/Photo" );

        inputMessage = NGUITools.FindChildComponent<UIInput>( gameObject, "LeftMessageGroup/Input" );
        cboVoiceCtrl = NGUITools.FindChildComponent<UIVoiceCtrl>( gameObject, "LeftMessageGroup/MessageGroup/VoiceMsg" );
        if ( null != cboVoiceCtrl )
        {
            cboVoiceCtrl.AutoSize = false;
        }
        objRecordBtn = NGUITools.FindChild( gameObject, "LeftMessageGroup/MessageGroup/ButtonRecord" );
    }

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget( headIconWidget );
    }

    public void SetInfo( bool self, string relation, string name, byte sex, int vipLvl,
        int tagId, string guildName, string headIconId, string moodMsg, string voiceMsg )
    {
        if ( null != cboTitle )
        {
            cboTitle.ResetInfo( name, sex, vipLvl, tagId, guildName );
        }

        if ( null != txtRelation )
        {
            // Null relation and mood strings become empty strings before they are shown.
            if ( relation == null )
            {
                relation = string.Empty;
            }
            txtRelation.text = relation;
        }
        if ( null != texHeadIcon )
        {
            // The current widget is handed in, and the field takes the returned one, which
            // OnDestroy later releases.
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget( headIconWidget, headIconId, texHeadIcon );
        }

        if ( null != inputMessage )
        {
            if ( moodMsg == null )
            {
                moodMsg = string.Empty;
            }
            inputMessage.text = moodMsg;
            // 清空UIInput 原本的内容...
            if ( string.IsNullOrEmpty( moodMsg ) )
            {
                inputMessage.defaultText = string.Empty;
            }
            // The mood message can be edited, and the record button is shown, only when
            // LoverLogicMain reports IsSelf and the caller passes self as true; if either is
            // false, both are locked.
            inputMessage.enabled = LoverLogicMain.Instance.IsSelf && self;
        }
        if ( null != cboVoiceCtrl )
        {
            // The speaker type stored in the data follows self, but the control's display type is
            // set to Self in every case.
            cboVoiceCtrl.speakerData = new SpeakerData( voiceMsg, self ? ESpeakerType.Self : ESpeakerType.Other );
            cboVoiceCtrl.SetVoiceType( ESpeakerType.Self );
            cboVoiceCtrl.SetCtrlLenMin();
            cboVoiceCtrl.played = true;
        }
        if ( null != objRecordBtn )
        {
            objRecordBtn.SetActive( LoverLogicMain.Instance.IsSelf && self );
        }
    }

    public UIInput InputMessage
    {
        get
        {
            return inputMessage;
        }
    }
}
