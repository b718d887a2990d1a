/*
 * Lets the player drag the chat handle up and down between its start position and the close
 * position taken from the chat UI. How far below the start the handle sits is kept in a static
 * shared by all instances. Each move recomputes that distance and fires ChatPanelSizeChange with
 * it. InitCtrl restores the saved distance.
 */
using UnityEngine;

// 聊天窗的拖动条：上下拖动改变聊天面板的高度，并以 ChatPanelSizeChange 通知各面板
[AddComponentMenu("rrmusic/Chat/ChatSliderCtrl")]
public class ChatSliderCtrl : MonoBehaviour
{
    // 拖动条离初始位置向下移动的距离
    public static float vCurrSliderPosDis = 0f;

    private Vector3 vStartPos;
    private float fMinY;

    public void InitCtrl()
    {
        vStartPos = transform.localPosition;
        fMinY = vStartPos.y;
        GUIChatMain chatUI = GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI;
        if (null != chatUI)
        {
            fMinY = chatUI.ChatSliderCtrlClosePos.y;
        }
        MoveTo(vStartPos.y - vCurrSliderPosDis);
    }

    void OnDrag(Vector2 delta)
    {
        MoveTo(transform.localPosition.y + delta.y);
    }

    // 打开帮助界面时收回到初始位置
    public void OnHelpUIOpen(object obj)
    {
        MoveTo(vStartPos.y);
    }

    void MoveTo(float y)
    {
        Vector3 pos = vStartPos;
        // Only y moves; x and z stay at the start. Example: with start y 100 and close y -200, a
        // drag to -300 stops at -200 and the distance becomes 300.
        pos.y = Mathf.Clamp(y, Mathf.Min(fMinY, vStartPos.y), vStartPos.y);
        transform.localPosition = pos;
        vCurrSliderPosDis = vStartPos.y - pos.y;
        EventMgr.Instance.FireEvent(EEventType.ChatPanelSizeChange, new Vector2(vCurrSliderPosDis, 0f));
    }
}
