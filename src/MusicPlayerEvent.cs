/*
 * Button handlers for the music player: pause/resume toggles playback and next skips.
 */
using UnityEngine;

public class MusicPlayerEvent : MonoBehaviour {

    void OnMax()
    {
    }

    void OnMin()
    {
    }

    void OnStop()
    {
        MusicPlayerMgr.Instance.Play( !MusicPlayerMgr.Instance.IsPlay );
    }

    void OnNext()
    {
        MusicPlayerMgr.Instance.Next();
    }
}
