/*
 * Relays clicks on an ad row's buttons to IntegralWallLogic, passing the adID that
 * GUIIntegralWall.UpdateGrid stored on this component.
 */
using UnityEngine;

public class IntegralWallEvent : MonoBehaviour
{
    public string adID = string.Empty;

    private void OnClickItem()
    {
        IntegralWallLogic.Instance.clickItem(adID);
    }

    private void OnClickDetail()
    {
        IntegralWallLogic.Instance.showDetailInfo(adID);
    }

    private void OnCloseDetail()
    {
        IntegralWallLogic.Instance.visbleDetailInfoUI(false);
    }
}
