/*
 * Draws the voice mail list from FriendLogicMain.VoiceMsgs. The list is rebuilt from a hidden
 * template each time the panel becomes visible, and again when FriendLogicMain calls Refresh after
 * new messages. FriendLogicMain reads CurrSelCharId as the recipient of recorded voice mail.
 */
using UnityEngine;

// 好友界面的语音信箱面板，CurrSelCharId 为正在收听/回复的好友；打开时列出语音信箱中的语音，每条一份 VoiceList/Voice0 的拷贝，按序号命名（0、1、…）
[AddComponentMenu("rrmusic/Friend/FriendVoiceMailBoxPanel")]
public class FriendVoiceMailBoxPanel : MonoBehaviour
{
    /// <summary>
    /// Found on the first Refresh and kept inactive, so it is never shown itself and serves only as
    /// the source of copies.
    /// </summary>
    GameObject voiceTemplate;

    public long CurrSelCharId
    {
        get;
        set;
    }

    public void SetVisible(bool visible)
    {
        gameObject.SetActive(visible);
        if (visible)
        {
            Refresh();
        }
    }

    public void Refresh()
    {
        if (null == voiceTemplate)
        {
            voiceTemplate = NGUITools.FindChild(gameObject, "VoiceList/Voice0");
            voiceTemplate.SetActive(false);
        }
        Transform list = voiceTemplate.transform.parent;
        // Walks backwards because destroying children shifts the indices; every child except the
        // template goes.
        for (int i = list.childCount - 1; i >= 0; i--)
        {
            if (list.GetChild(i).gameObject != voiceTemplate)
            {
                NGUITools.Destroy(list.GetChild(i).gameObject);
            }
        }
        // Rows follow the order of VoiceMsgs, which FriendLogicMain sorts by date when messages
        // arrive.
        for (int i = 0; i < FriendLogicMain.Instance.VoiceMsgs.Count; i++)
        {
            GameObject row = GameObject.Instantiate(voiceTemplate) as GameObject;
            row.SetActive(true);
            row.transform.parent = list;
            // Row names are list indices: 0, 1, 2 and so on.
            row.name = i.ToString();
            row.GetComponent<FriendVoiceCtrl>().setVoiceInfo(FriendLogicMain.Instance.VoiceMsgs[i]);
        }
        // Asks the grid to lay out the new rows.
        list.GetComponent<UIGrid>().repositionNow = true;
    }
}
