/*
 * Shows the avatar of the chosen character in the bind screen's detail panel, rebuilt from that
 * character's card data.
 */
using UnityEngine;

public class ShowBindPlayer : MonoBehaviour
{
    PlayerAvatarBodyCtrl playerAvatarBodyCtrl;

    void Awake()
    {
        // Cached once at Awake; if BodyPanel has no such component, later calls do nothing.
        playerAvatarBodyCtrl = NGUITools.FindChildComponent<PlayerAvatarBodyCtrl>(gameObject, "BodyPanel");
    }

    public void ShowBindPlayerDetail(ZenmeTec.BusinessCardInfo detail)
    {
        // A null card, such as from an ID that was not found, leaves the current avatar shown.
        if(detail == null)
            return;
        if (null != playerAvatarBodyCtrl)
        {
            // 重新刷新占用的avatar
            playerAvatarBodyCtrl.RefreshAvatar(detail.Sex, detail.ModelId, detail.SkinColor, detail.AvatarList, detail.Stature, detail.VipAvatarList, detail.CharId);
        }
    }
}
