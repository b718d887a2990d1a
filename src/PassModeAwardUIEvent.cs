/*
 * Button handlers on the reward screen send retry and get-award to the reward manager and route
 * the return button by invite-room state.
 */
using UnityEngine;

/// <summary>
/// 闯关奖拨相关的按键事件
/// 
/// 使用注意：
///     1.这个脚本是堆栈使用的！禁止和 DestroyAllUI(......)
/// </summary>
public class PassModeAwardUIEvent : MonoBehaviour
{
    public PassModeAwardUIEvent()
    {

    }

    private void OnRetryChapterClick()
    {
        PassModeAwardMgr.Instance.OnRetryChapterClick();
    }

    private void OnGetRewardClick()
    {
        PassModeAwardMgr.Instance.OnGetRewardClick();
    }

    private void OnReturnClick()
    {
        // In an invite room the reward UI is closed and the match room reopened; otherwise the
        // level-mode main screen opens without this handler closing the reward UI.
        if (MatchRoom.Instance.InInviteRoom)
        {
            PassModeAwardMgr.Instance.CloseAwardUI();
            MatchRoom.Instance.OpenMatchRoomUI();
        }
        else
        {
            PassModeMgr.Instance.OpenMainUI();
        }
    }

}
