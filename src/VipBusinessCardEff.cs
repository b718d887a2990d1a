/*
 * When a business card starts, attaches its effect decoration of style BusinessCard_Eff under this
 * object. For the player's own card, the local player's decal for that style is used only if the
 * player holds its right. For another player's card, the id comes from the shown card's
 * VipDecalIds and must exist in the resource table. The handle is released in OnDestroy.
 */
using UnityEngine;

public class VipBusinessCardEff : MonoBehaviour
{
    int m_iUID;

    void Start()
    {
        if (BusinessCardMgr.Instance.isSelf)
        {
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                int iResId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetVipDecal(EVipResStyle.BusinessCard_Eff);
                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsHaveThisResRight(iResId))
                {
                    // Placed at this object's origin with unit scale and no rotation.
                    VipAssetLoadParam loadparam = new VipAssetLoadParam(this.gameObject.transform, Vector3.zero, Vector3.one, Quaternion.identity);
                    m_iUID = VipAssetMgr.Instance.Create(iResId, false, loadparam);
                }
            }
        }
        else
        {
            if (BusinessCardMgr.Instance.CurrBusinessCardInfo != null && BusinessCardMgr.Instance.CurrBusinessCardInfo.VipDecalIds != null &&
                BusinessCardMgr.Instance.CurrBusinessCardInfo.VipDecalIds.ContainsKey((byte)EVipResStyle.BusinessCard_Eff))
            {
                // The dictionary key is the style enum cast to byte.
                ActivityResource activityResource = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(BusinessCardMgr.Instance.CurrBusinessCardInfo.VipDecalIds[(byte)EVipResStyle.BusinessCard_Eff]);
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
        // m_iUID stays 0 when no asset was created.
        VipAssetMgr.Instance.Destroy(m_iUID);
    }
} 
