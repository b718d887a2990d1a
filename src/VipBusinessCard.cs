/*
 * When a business card starts, attaches its facade decoration under this object. For the player's
 * own card, it uses the decal the local player has set for this style, and only if the player
 * holds the right to it. For another player's card, it reads the decal id from the shown card info
 * and creates it if the resource table has that id. The returned handle is kept so OnDestroy can
 * release it.
 */
using UnityEngine;

public class VipBusinessCard : MonoBehaviour
{
    int m_iUID;

    void Start()
    {
        // isSelf decides between the local player's data and the data of the card being viewed.
        if (BusinessCardMgr.Instance.isSelf)
        {
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                int iResId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetVipDecal(EVipResStyle.BusinessCard_Facade);
                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsHaveThisResRight(iResId))
                {
                    // The asset is parented to this object with zero offset, unit scale and no
                    // rotation.
                    VipAssetLoadParam loadparam = new VipAssetLoadParam(this.gameObject.transform, Vector3.zero, Vector3.one, Quaternion.identity);
                    m_iUID = VipAssetMgr.Instance.Create(iResId, false, loadparam);
                }
            }
        }
        else
        {
            if (BusinessCardMgr.Instance.CurrBusinessCardInfo != null && BusinessCardMgr.Instance.CurrBusinessCardInfo.VipDecalIds != null &&
                BusinessCardMgr.Instance.CurrBusinessCardInfo.VipDecalIds.ContainsKey((byte)EVipResStyle.BusinessCard_Facade))
            {
                // VipDecalIds is keyed by the style enum cast to byte.
                ActivityResource activityResource = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(BusinessCardMgr.Instance.CurrBusinessCardInfo.VipDecalIds[(byte)EVipResStyle.BusinessCard_Facade]);
                if (activityResource != null)
                {
                    VipAssetLoadParam loadparam = new VipAssetLoadParam(this.gameObject.transform, Vector3.zero, Vector3.one, Quaternion.identity);
                    m_iUID = VipAssetMgr.Instance.Create(activityResource.ID, false, loadparam);
                }
            }
        }
    }

    void OnDestroy()
    {
        // When nothing was created, m_iUID is still 0 and 0 is passed to Destroy.
        VipAssetMgr.Instance.Destroy(m_iUID);
    }
} 
