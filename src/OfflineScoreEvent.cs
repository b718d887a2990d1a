/*
 * Button handler that asks OfflineScoreLogic to claim the offline coupon.
 */
using UnityEngine;

public class OfflineScoreEvent : MonoBehaviour
{
    private void SendOfflineCoupon()
    {
        OfflineScoreLogic.Instance.SendOfflineCoupon();
    }
}
