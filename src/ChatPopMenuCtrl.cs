/*
 * Positions and animates the pop-up menu shown over a clicked player name in chat. Awake finds the
 * background and five buttons by child name. Show enables or greys out buttons from the caller's
 * flags, moves the menu to the clicked object and scales it in; Hide scales it out. bTweening is
 * set while the menu's own scale tween runs and is cleared by OnFinished, and clicks on the menu
 * are ignored during that time.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Chat/ChatPopMenuCtrl")]
public class ChatPopMenuCtrl : MonoBehaviour 
{
    bool bTweening = false;
    GameObject objPopMenuNameBack;//窗体的背景框（增加带箭头的背景显示）
    UIButton objPopMenuWhisper;		//密聊挂接按钮对象
    UIButton objPopMenuAddFriend;	//添加好友按钮显示
    UIButton objPopMenuReport;		//聊天信息的报告按钮对象
    UIButton objCard;               //名片按钮
    UIButton objGift;               //送按钮
    
    public void Show(GameObject objClicked,Vector2 vNameSize, bool isWhisper, bool isFriend, bool isReported)
    {                
        Vector3 vPos = objClicked.transform.position;
        // All five buttons are reactivated on every show. Only whisper, add friend and report are
        // greyed by the flags; the enabled state of card and gift is left unchanged.
        if(null!=objPopMenuWhisper) objPopMenuWhisper.gameObject.SetActive(true);
        if (null != objPopMenuAddFriend) objPopMenuAddFriend.gameObject.SetActive(true);
        if (null != objPopMenuReport) objPopMenuReport.gameObject.SetActive(true);
        if (null != objCard) objCard.gameObject.SetActive(true);
        if (null != objGift) objGift.gameObject.SetActive(true);
        
        if(null!=objPopMenuWhisper) objPopMenuWhisper.isEnabled = !isWhisper;
        if(null!=objPopMenuAddFriend) objPopMenuAddFriend.isEnabled = !isFriend;
        if(null!=objPopMenuReport) objPopMenuReport.isEnabled = !isReported;

        float fz = gameObject.transform.localPosition.z;
        // The clicked object's world position is converted into the menu parent's local space so
        // it can be used as localPosition.
        Vector3 vGui = gameObject.transform.parent.InverseTransformPoint(vPos);

        if (null != objClicked)
        {
            UILabel label = objClicked.GetComponent<UILabel>();
            // A left-pivoted label's position is its left edge, so half the name width is added to
            // centre the menu over the name; for example, a width of 80 shifts it 40 units right.
            if (null != label && label.pivot == UIWidget.Pivot.Left)
            {
                vGui.x += vNameSize.x / 2.0f;
            }
            Vector3 vpos = vGui;
            if (null != objPopMenuNameBack)
            {
                // The background's z is the clicked object's local z minus the menu's own z plus
                // 5, a fixed depth offset from the clicked item.
                objPopMenuNameBack.transform.localPosition = new Vector3(0, -3.0f, vpos.z - fz + 5.0f);
            }            
        }
        // The menu keeps its own depth; only x and y follow the click.
        vGui.z = fz;
        gameObject.transform.localPosition = vGui;
        // The menu grows from zero to full size over 0.2 s, and bTweening blocks OnMouseDown until
        // OnFinished fires. The buttons use separate 0.1 s tweens that do not touch the flag.
        gameObject.transform.localScale = Vector3.zero;
        TweenScale ts = TweenScale.Begin(gameObject, 0.2f, Vector3.one);
        ts.onFinished = OnFinished;
        bTweening = true;

        if ((bool)objPopMenuWhisper)
        {
            objPopMenuWhisper.gameObject.transform.localScale = Vector3.zero;
            TweenScale.Begin(objPopMenuWhisper.gameObject, 0.1f, Vector3.one);
        }
        if (null != objPopMenuAddFriend)
        {
            objPopMenuAddFriend.gameObject.transform.localScale = Vector3.zero;
            TweenScale.Begin(objPopMenuAddFriend.gameObject, 0.1f, Vector3.one);
        }
        if (null != objPopMenuReport)
        {
            objPopMenuReport.gameObject.transform.localScale = Vector3.zero;
            TweenScale.Begin(objPopMenuReport.gameObject, 0.1f, Vector3.one);
        }
        if (null != objCard)
        {
            objCard.gameObject.transform.localScale = Vector3.zero;
            TweenScale.Begin(objCard.gameObject, 0.1f, Vector3.one);
        }
        if (null != objGift)
        {
            objGift.gameObject.transform.localScale = Vector3.zero;
            TweenScale.Begin(objGift.gameObject, 0.1f, Vector3.one);
        }
        // The background is stretched to the name size plus padding: a 100 by 20 name gives a
        // scale of 120 by 36.
        if(null!=objPopMenuNameBack) TweenScale.Begin(objPopMenuNameBack, 0.1f, new Vector3(vNameSize.x + 20.0f, vNameSize.y*1.8f, 1));
    }

    public void Hide(bool immediately = false)
    {
        // Immediate hiding still runs a near-zero tween, so OnFinished resets bTweening the same
        // way.
        float animTime = immediately ? 0.001f : 0.2f;
        TweenScale ts = TweenScale.Begin(gameObject, animTime, Vector3.zero);
        ts.onFinished = OnFinished;
        bTweening = true;
    }

    void Awake()
    {
        objPopMenuNameBack = NGUITools.FindChild(gameObject, "NameBack");
        objPopMenuWhisper = NGUITools.FindChildComponent<UIButton>(gameObject, "1WhisperButton");
        objPopMenuAddFriend = NGUITools.FindChildComponent<UIButton>(gameObject, "2AddFrndButton");
        objPopMenuReport = NGUITools.FindChildComponent<UIButton>(gameObject, "3ReportButton");
        objCard = NGUITools.FindChildComponent<UIButton>(gameObject, "4BusinesscardButton");
        objGift = NGUITools.FindChildComponent<UIButton>(gameObject, "5PresentButton");
        
    }

    void OnMouseDown()
    {
        // Clicks during a show or hide animation are ignored. Otherwise the menu is closed both
        // through the Chat_HidePopMenu event and by hiding it directly.
        if(bTweening)
        {
            return;
        }
        EventMgr.Instance.FireEvent(EEventType.Chat_HidePopMenu, true);
        Hide(false);
    }

    void OnFinished(UITweener tween)
    {
        bTweening = false;
    }
}
