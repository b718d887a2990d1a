/*
 * Sends a click on an item to the cross-card logic with this item's index, ignoring clicks while
 * the shared flag is set.
 */
using UnityEngine;

public class CrossCardEvent : MonoBehaviour
{
    public int ItemIndex = 0;

    void OnClickItem()
    {
        if (CrossCardLogic.Instance.bClick) {
            return;
        }

        // The flag is set before the click is dealt with, so further clicks return early until it
        // is cleared.
        CrossCardLogic.Instance.bClick = true;
        CrossCardLogic.Instance.Deal_ClictItem(ItemIndex);
    }
}
