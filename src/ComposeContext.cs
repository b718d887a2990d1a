/*
 * Fills and refreshes one compose activity panel in an NGUI hierarchy rooted at a path given to
 * Init. Init looks up the title, description, date, daily-time and mission labels, the get button
 * with its sprites, collider and ComposeEvent, and the award list, leaving any that are not found
 * as null; every private setter then skips its work when its target is null. UpdateInfo stores the
 * ComposeData and writes its text, date ranges and award items. UpdateAcceptStatue recomputes the
 * button and mission state from the stored data, but only while the panel has been marked visible
 * through Visiable.
 */
using UnityEngine;
using ZenmeTec;

public class ComposeContext
{
    /// <summary>
    /// Returns whatever UpdateInfo last received, including null, since the field is assigned
    /// before the null check there.
    /// </summary>
    public ComposeData Data
    {
        get
        {
            return mData;
        }
    }
    /// <summary>
    /// Every lookup uses GameObject.Find with a path under strRoot, which only finds active
    /// objects, so Init must run while that hierarchy is active; a missing child simply leaves its
    /// field null.
    /// </summary>
    public void Init(string strRoot)
    {
        mObject = GameObject.Find(strRoot);
        // The get button object is used for showing and hiding the button and is also the source
        // of its BoxCollider.
        mGetBtn = GameObject.Find(strRoot + "/GetButton/Button");
        if (null != mGetBtn)
        {
            mColider = mGetBtn.GetComponent<BoxCollider>();
        }

        mMisiionObject = GameObject.Find(strRoot + "/ActivityTitleGroup/Course");

        GameObject obj = null;
        obj = GameObject.Find(strRoot + "/GetButton/Button/Background");
        if (null != obj)
        {
            mGetBtnSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(strRoot + "/GetButton/Button/ButtonFont");
        if (null != obj)
        {
            mGetBtnFontSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(strRoot + "/ActivityTitleGroup/Time1/Content");
        if (null != obj)
        {
            mDataTimeLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + "/ActivityTitleGroup/Time2/Content");
        if (null != obj)
        {
            mTimeIntervalLabe = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + "/ActivityTitleGroup/Course/Title");
        if (null != obj)
        {
            mLabelMission = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + "/ActivityTitleGroup/ContentGroup/Content");
        if (null != obj)
        {
            mDescLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + "/ActivityTitleGroup/TitleGroup/Title");
        if (null != obj)
        {
            mTitleLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + "/GetButton/Button");
        if (null != obj)
        {
            mEvent = obj.GetComponent<ComposeEvent>();
        }

        obj = GameObject.Find(strRoot + "/AwardPanel");
        if (null != obj)
        {
            mAwardOptList = obj.GetComponent<OptListCtrl>();
        }
    }
    string TitleLabel
    {
        set
        {
            if (null == mTitleLabel)
                return;
            mTitleLabel.text = value;
        }
    }

    string DescLabel
    {
        set
        {
            if (null == mDescLabel)
                return;
            mDescLabel.text = value;
        }
    }

    ComposeData EventComposeData
    {
        set
        {
            if (null == mEvent)
                return;
            mEvent.mComposeInfo = value;
        }
    }

    string DataTimeLabel
    {
        set
        {
            if (null == mDataTimeLabel)
                return;
            mDataTimeLabel.text = value;
        }
    }

    string TimeIntervalLabel
    {
        set
        {
            if (null == mTimeIntervalLabe)
                return;
            mTimeIntervalLabe.text = value;
        }
    }

    bool VisiableTaskInfo
    {
        set
        {
            if (null == mMisiionObject)
                return;
            mMisiionObject.SetActive(value);
        }
    }

    string TaskInfoLabel
    {
        set
        {
            if (null == mLabelMission)
                return;
            mLabelMission.text = value;
        }
    }

    bool VisiableGetButton
    {
        set
        {
            if (null == mGetBtn)
                return;
            mGetBtn.SetActive(value);
        }
    }

    /// <summary>
    /// Switches the button between its normal and grey sprite pair and turns the collider on or
    /// off, so a disabled button looks grey and cannot be clicked.
    /// </summary>
    bool EnableGetBtn
    {
        set
        {
            if (null != mGetBtnSprite)
            {
                mGetBtnSprite.spriteName = value ? "BtnBack2" : "BtnBack4";
            }

            if (null != mGetBtnFontSprite)
            {
                mGetBtnFontSprite.spriteName = value ? "ButtonFontGetQuest" : "ButtonFontGetQuestGray";
            }

            if (null != mColider)
            {
                mColider.enabled = value;
            }
        }
    }

    /// <summary>
    /// Both branches show the get button only when the status is NotComplete; inside the active
    /// time it is enabled, outside it stays visible but greyed. For any other status the button is
    /// hidden and its enabled look is left as it was.
    /// </summary>
    bool InActiveTime
    {
        set
        {
            if (value == true)
            {
                CourseTaskState state = mData.GetComposeStatus();
                bool bActive = state == CourseTaskState.NotComplete ? true : false;
                VisiableGetButton = bActive;

                if (bActive)
                {
                    EnableGetBtn = true;
                }
            }
            else
            {
                CourseTaskState state = mData.GetComposeStatus();
                bool bActive = state == CourseTaskState.NotComplete ? true : false;
                VisiableGetButton = bActive;

                if (bActive)
                {
                    EnableGetBtn = false;
                }
            }
        }
    }

    /// <summary>
    /// Does nothing while there is no data or the panel is not marked visible, so after Visiable is
    /// set to true this must be called again to bring the button and mission line up to date.
    /// </summary>
    public void UpdateAcceptStatue()
    {
        if (mData == null || mData.ComposeInfo == null || mbVisiable == false)
        {
            return;
        }
        bool bInActiveTime = mData.IsInActiveTime();
        InActiveTime = bInActiveTime;
        // A CourseTaskID of 0 means no mission: the mission group is hidden and its label cleared;
        // otherwise the label text comes from CourseLogic for the activity's ExchangeCourse.
        VisiableTaskInfo = !(0 == mData.CourseTaskID);
        if (mData.CourseTaskID != 0)
        {
            TaskInfoLabel = CourseLogic.Instance.GetAwardTarget(mData.ComposeInfo.ExchangeCourse);
        }
        else
        {
            TaskInfoLabel = string.Empty;
        }
    }

    /// <summary>
    /// Null data, or data without ComposeInfo, still replaces the stored data but leaves every
    /// label as it was.
    /// </summary>
    public void UpdateInfo(ComposeData param)
    {
        mData = param;
        if (param == null || param.ComposeInfo == null)
        {
            return;
        }

        TitleLabel = param.ComposeInfo.ActivityName;

        DescLabel = param.ComposeInfo.Description;
        UpdateAcceptStatue();
        EventComposeData = param;

        if (null != mAwardOptList && null != param.DetailItemList)
        {
            mAwardOptList.UpdateItemList(param.DetailItemList, true);
        }

        // Begin and end times are converted by GUICompose.GetTime and shown as dates only, in the
        // form yyyy-MM-dd~yyyy-MM-dd, with the time of day dropped.
        System.DateTime beginTime = GUICompose.GetTime(mData.ComposeInfo.BeginTime);
        System.DateTime endTime = GUICompose.GetTime(mData.ComposeInfo.EndTime);

        DataTimeLabel = beginTime.ToString("yyyy-MM-dd") + "~" + endTime.ToString("yyyy-MM-dd");

        // Each daily window becomes BeginHour:BeginMinute~EndHour:EndMinute, with ', ' between
        // entries; null entries are skipped, and an empty or null list clears the label.
        System.Collections.Generic.List<ComposeActivityTime> list = mData.ComposeInfo.DayLimitTime;
        if (null != list && list.Count > 0)
        {
            string dateInterval = string.Empty;
            for (int i = 0; i < list.Count; i++)
            {
                if (null == list[i])
                    continue;
                string data = list[i].BeginHour + ":" + list[i].BeginMinute + "~"
                            + list[i].EndHour + ":" + list[i].EndMinute;
                if (i != list.Count - 1)
                {
                    data += ", ";
                }
                dateInterval += data;
            }
            TimeIntervalLabel = dateInterval;
        }
        else
        {
            TimeIntervalLabel = string.Empty;
        }
    }

    /// <summary>
    /// Records the flag read by UpdateAcceptStatue and shows or hides the root object; it does not
    /// refresh the content itself.
    /// </summary>
    public bool Visiable
    {
        set
        {
            mbVisiable = value;
            if (null != mObject)
            {
                mObject.SetActive(value);
            }
        }
    }

    private GameObject mObject;
    private UILabel mTitleLabel = null;
    private UILabel mDescLabel = null;

    private GameObject mGetBtn;

    ComposeEvent mEvent = null;
    OptListCtrl mAwardOptList;

    bool mbVisiable = false;

    ComposeData mData;

    GameObject mMisiionObject;
    UILabel mLabelMission;

    // 活动时间
    UILabel mDataTimeLabel;
    // 活动每日时间区间
    UILabel mTimeIntervalLabe;

    // 按钮颜色
    UISprite mGetBtnSprite;
    UISprite mGetBtnFontSprite;

    BoxCollider mColider;
}
