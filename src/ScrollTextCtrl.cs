/*
 * Scrolls queued text messages across a strip one at a time, and repeats each one a set number of
 * times. AddText queues an entry and restarts the tween. When a tween ends, the first entry loses
 * one repeat and is removed at zero, and the next pass begins. When the queue is empty the object
 * hides itself and fires onScrollEndCallBack. The child transforms found in Awake set where the
 * scroll starts and ends.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("welroro/CommonCtrl/ScrollTextCtrl")]
public class ScrollTextCtrl : MonoBehaviour 
{
    /// <summary>
    /// When true, adding text drops every queued entry, including the one now scrolling, so only
    /// the newest text is shown.
    /// </summary>
    public bool breakWhenAddText = false;

    public delegate void ScrollEndCallBack();
    public ScrollEndCallBack onScrollEndCallBack;

    class CountText
    {
        public int nType;
        public int nCount;
        public string szText;

        public CountText(int type, int count, string text)
        {
            nType = type;
            nCount = count;
            szText = text;
        }
    }

    List<CountText> listCountText = new List<CountText>();
    
    Transform transBeginOffset;
    Transform transEndOffset;
    GameObject objTextOffset;
    UILabel txtContent;
    UISprite spBackground;

    public int textCount
    {
        get { return listCountText.Count; }
    }

    public float moveSpeedPixel = 30;

    public void AddText(int type, string text, int repeatCount)
    {
        // Empty text or a repeat count of zero or less is ignored. Nothing is queued and the
        // current scroll is not restarted.
        if (string.IsNullOrEmpty(text) || repeatCount <= 0) { return; }

        if (breakWhenAddText)
        {
            listCountText.Clear();
        }

        listCountText.Add(new CountText(type, repeatCount, text));
		
		// This runs on every add, so adding while a message scrolls restarts the scroll from the
		// begin point with the first queued entry.
		BeginTweenText();
    }

    public bool Visible
    {
        get
        {
            return this.gameObject.activeInHierarchy;
        }
        set
        {
            this.gameObject.SetActive(value);
        }
    }

    void Awake()
    {
        transBeginOffset = NGUITools.FindChildComponent<Transform>(gameObject, "Begin");
        transEndOffset = NGUITools.FindChildComponent<Transform>(gameObject, "End");
        objTextOffset = NGUITools.FindChild(gameObject, "Panel/Offset");
        txtContent = NGUITools.FindChildComponent<UILabel>(gameObject, "Panel/Offset/Label");
        spBackground = NGUITools.FindChildComponent<UISprite>(gameObject, "Back/Background");
    }

    void Start()
    {

    }

    void BeginTweenText()
    {
        if (null == transBeginOffset || null == transEndOffset
            || null == txtContent || null == objTextOffset
            || listCountText.Count == 0)
        {
            return;
        }

        if (null != spBackground)
        {
            // The background sprite name comes from the entry type, so type 2 gives "Back_2".
            spBackground.spriteName = "Back_" + listCountText[0].nType.ToString();
        }

        txtContent.text = listCountText[0].szText;
        // fOffset is the label's scaled width. The end point is moved left by it so the width of
        // the text is included in the path. For example, begin x 300, end x -200 and width 100
        // give a target of -300.
        float fOffset = txtContent.relativeSize.x
                        * txtContent.gameObject.transform.localScale.x;
        Vector3 endOffset = transEndOffset.localPosition;
        endOffset.x -= fOffset;

        float curWidth = Mathf.Abs( endOffset.x - transBeginOffset.localPosition.x );
        // The duration scales with distance so text moves at moveSpeedPixel pixels per second. In
        // the example, 600 units at 30 takes 20 seconds. The speed must be above zero.
        float tweenTime = curWidth / moveSpeedPixel;
        objTextOffset.transform.localPosition = transBeginOffset.localPosition;
        TweenPosition.Begin(objTextOffset, tweenTime, endOffset, OnEndTweenText);
    }

    void OnEndTweenText(UITweener t)
    {
        if (listCountText.Count == 0)
        {
            return;
        }

        // Each finished pass uses up one repeat, so a repeatCount of 3 scrolls the same text three
        // times before the next entry starts.
        listCountText[0].nCount--;
        if (listCountText[0].nCount <= 0)
        {
            listCountText.RemoveAt(0);
        }

        if (0 < listCountText.Count)
        {
            BeginTweenText();
        }
        else
        {
            // The control hides itself, and the callback fires, only once the whole queue has
            // drained.
            Visible = false;
            if (onScrollEndCallBack != null)
            {
                onScrollEndCallBack();
            }
        }
    }
}
