/*
 * Keeps a growing pool of contact rows cloned from a hidden template and fills them from a list of
 * ChatContactInfo. RefreshFriendList clones only when the pool is shorter than the list. It then
 * shows and binds the first rows, hides the rest and lays out the grid again. Clicking a row goes
 * through OnContactClick, which marks that row selected and opens a private chat with its
 * character id. Awake must run before any refresh, because it finds the grid, the drag panel, the
 * template and the add-friend node.
 */
using System.Collections.Generic;
using UnityEngine;

// 聊天界面左侧的联系人列表：按当前聊天类型的联系人生成 ChatFriendSummary，点击即与其私聊
[AddComponentMenu("rrmusic/Chat/ChatFriendList")]
public class ChatFriendList : MonoBehaviour
{
    // 联系人面板原始的剪裁区域，由 ChatFriendPanel 记录
    public static Vector4 vOrigClipRange;

    private UIGrid gridFriendList;
    private UIDraggablePanel dragPanel;
    private ChatFriendSummary cboSummaryTemplate;
    private GameObject objAddFriend;
    /// <summary>
    /// The pool never shrinks; rows beyond the current list are only hidden.
    /// </summary>
    private List<ChatFriendSummary> listSummary = new List<ChatFriendSummary>();

    void Awake()
    {
        gridFriendList = GetComponentInChildren<UIGrid>();
        dragPanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        cboSummaryTemplate = GetComponentInChildren<ChatFriendSummary>();
        if (null != cboSummaryTemplate)
        {
            // The template stays in the hierarchy but hidden, and serves only as the source for
            // clones.
            cboSummaryTemplate.gameObject.SetActive(false);
        }
        objAddFriend = NGUITools.FindChild(gameObject, "AddFriend");
    }

    public void RefreshFriendList(List<ChatContactInfo> listInfo)
    {
        // A null list counts as empty, which hides every row.
        int count = null == listInfo ? 0 : listInfo.Count;
        // If no template was found, no clones are made and only existing rows are updated.
        while (listSummary.Count < count && null != cboSummaryTemplate)
        {
            GameObject parent = null == gridFriendList ? gameObject : gridFriendList.gameObject;
            GameObject obj = NGUITools.AddCloneChild(parent, cboSummaryTemplate.gameObject);
            listSummary.Add(obj.GetComponent<ChatFriendSummary>());
        }
        for (int i = 0; i < listSummary.Count; i++)
        {
            ChatFriendSummary summary = listSummary[i];
            bool visible = i < count;
            // Four-digit names keep name order equal to list order; for example, index 0 becomes
            // 0001 and index 11 becomes 0012.
            summary.gameObject.name = StringFormat.Format("{0:0000}", i + 1);
            summary.gameObject.SetActive(visible);
            if (visible)
            {
                summary.SetContactInfo(listInfo[i]);
                // Reassigned on each refresh so every visible row routes its click to
                // OnContactClick.
                summary.onClickCallBack = OnContactClick;
            }
        }
        RepositionFriendListCoroutine();
    }

    public void RefreshFriendListPos(List<ChatContactInfo> listInfo)
    {
        RefreshFriendList(listInfo);
    }

    public void SelectContact(long charId)
    {
        foreach (ChatFriendSummary summary in listSummary)
        {
            // Hidden rows are always deselected, even if they still hold a matching id from an
            // earlier list.
            summary.Selected = summary.gameObject.activeSelf && summary.CharId == charId;
        }
    }

    public void ClearSelectSummary()
    {
        foreach (ChatFriendSummary summary in listSummary)
        {
            summary.Selected = false;
        }
    }

    public void ResetPanelMove()
    {
        if (null != dragPanel)
        {
            dragPanel.ResetPosition();
        }
    }

    /// <summary>
    /// Runs the grid's Reposition at once; with no grid found it does nothing.
    /// </summary>
    public void RepositionFriendListCoroutine()
    {
        if (null != gridFriendList)
        {
            gridFriendList.Reposition();
        }
    }

    public void RestrictWithoutBoundsV()
    {
        if (null != dragPanel)
        {
            dragPanel.RestrictWithoutBoundsV(false);
        }
    }

    public void VisiableAddFriend(bool visible)
    {
        if (null != objAddFriend)
        {
            objAddFriend.SetActive(visible);
        }
    }

    void OnContactClick(long charId)
    {
        SelectContact(charId);
        PlayerChat.Instance.ChatTo(charId);
    }
}
