/*
 * Turns a 0..1 slider into a hue offset from -180 to 180 (0.5 gives 0) and applies it to the
 * shop's preview player.
 */
using UnityEngine;

public class ModelColorTemp : MonoBehaviour {

    void OnSliderChange(float fValue)
    {
        float fHvalue = fValue * 360 - 180;
        DancePlayer Player = Mall.Instance.ShopPlayer;
        if (null != Player)
        {
            Player.SetModelColorHValue(fHvalue);
        }
    }
}
