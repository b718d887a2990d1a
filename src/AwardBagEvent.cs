/*
 * Confirm claims the prize through the stored callback; close dismisses the window without
 * claiming.
 */
using UnityEngine;

public class AwardBagEvent : MonoBehaviour 
{
    void OnSure()
    {
        AwardBagMgr.Instance.Destory(false);
    }

    void OnClose()
    {
        AwardBagMgr.Instance.Destory(true);
    }
}
