/*
 * Plays this object's scale tween back to its starting scale over half a second.
 */
using UnityEngine;

public class BattleModeCallBackEvent: MonoBehaviour {

    void OnTeamVictoryScaleCallBack()
    {
        TweenScale tween = gameObject.GetComponent<TweenScale>();
        if (null != tween)
        {
            // Nothing happens when the object has no TweenScale.
            Vector3 v3To = tween.from;
            TweenScale.Begin(gameObject, 0.5f, v3To);
        }
    }
}
