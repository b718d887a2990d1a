/*
 * Closes the item-reward popup when its reward button is pressed.
 */
using UnityEngine;

public class ItemRewardEventScript : MonoBehaviour 
{
    void OnReward()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI( GUIDefines.UI_ASSET_ID.ItemReward );
    }
}
