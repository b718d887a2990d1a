/*
 * Shows one close friend as a row in an OptListCtrl list. It displays the player's own
 * relationship label when there is one, otherwise the friend's name. A static reference to the
 * last selected row keeps only one row highlighted. Clicking a row records the friend as the
 * current selection and asks for its details.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/CloseFriend/CloseFriendSummary")]
public class CloseFriendSummary : OptListCtrl.OptListSummary
{
    /// <summary>
    /// Shared by all rows; selecting a row turns off the previously selected one through this
    /// reference.
    /// </summary>
    public static CloseFriendSummary lastSelectSummary = null;

    private long charId = 0;
    public override long UniqueId
    {
        get
        {
            return charId;
        }
    }

    private UILabel txtName;
    private UISprite spBack;

    public override void OnSelectItem(bool isSelect)
    {
        Selected = isSelect;
    }
    public override void OnClick()
    {
        // CurrSelectCloseFriendId is read by CloseFriendTopGroup as the default selection when the
        // list is rebuilt.
        Selected = true;
        EventMgr.Instance.FireEvent(EEventType.CloseFriend_ShowDetail, charId);
        GUICloseFriend.CurrSelectCloseFriendId = charId;
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        CloseFriendInfo cloceFriendInfo = (CloseFriendInfo)item;
        SetInfo(cloceFriendInfo);
    }

    public void SetInfo(CloseFriendInfo info)
    {
        if (info == null)
        {
            return;
        }
        charId = info.PlayerBaseInfo.CharId;
        // Example: RelationshipSelf "bestie" shows "bestie"; a null or empty one shows
        // PlayerBaseInfo.Name.
        Name = string.IsNullOrEmpty(info.RelationshipSelf) ? info.PlayerBaseInfo.Name : info.RelationshipSelf;
    }

    private string Name
    {
        set
        {
            if (null != txtName)
            {
                txtName.text = value;
            }
        }
    }
    private bool Selected
    {
        set
        {
            if (null != spBack)
            {
                spBack.spriteName = value ? "BackCloseFriend1" : "BackCloseFriend0";
            }
            // Only a true value changes the shared selection. Clearing the old row sets false, so
            // the setter does not recurse further.
            if (value && lastSelectSummary != this)
            {
                if (null != lastSelectSummary)
                {
                    lastSelectSummary.Selected = false;
                }
                lastSelectSummary = this;
            }
        }
    }
    /// <summary>
    /// Child lookups happen here, before any data is loaded; Name and Selected skip work if a child
    /// is missing.
    /// </summary>
    void Awake()
    {
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        spBack = NGUITools.FindChildComponent<UISprite>(gameObject, "Background");
    }
}
