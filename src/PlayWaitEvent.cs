/*
 * Calls PlayWait's Update every frame so its time-outs are checked.
 */
using UnityEngine;

public class PlayWaitEvent : MonoBehaviour
{
    private void Update()
    {
        PlayWait.Instance.Update();
    }

}
