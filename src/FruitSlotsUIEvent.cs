using UnityEngine;

/// <summary>
/// The fruit slots' buttons: the lobby's slot button opens them, the start button spins.
/// </summary>
public class FruitSlotsUIEvent : MonoBehaviour
{
    public void OpenFruitSlotsUI()
    {
        if ( OfflinePlay.Offline )
        {
            MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.OFFLINE_MODE, 2.0f );
            return;
        }
        FruitSlotsMgr.Instance.RandomUseSlotItemOpenUI();
    }

    public void StartSlot()
    {
        FruitSlotsMgr.Instance.StartSlotClick();
    }
}
