// Stands in for NGUI: IgnoreTimeScale, a behaviour that measures its own frame time from the real
// clock, so that it keeps moving while the game's time scale is changed.
using UnityEngine;

public class IgnoreTimeScale : MonoBehaviour
{
    float mTimeStart = 0f;
    float mTimeDelta = 0f;
    float mActual = 0f;
    bool mTimeStarted = false;

    void OnEnable()
    {
        mTimeStarted = true;
        mTimeDelta = 0f;
        mTimeStart = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Real time passed since the last call (at most 1 second per frame).
    /// </summary>
    protected float UpdateRealTimeDelta()
    {
        mTimeDelta = 0f;
        if (mTimeStarted)
        {
            float time = Time.realtimeSinceStartup;
            float delta = time - mTimeStart;
            mActual += Mathf.Max(0f, delta);
            mTimeDelta = 0.001f * Mathf.Round(mActual * 1000f);
            mActual -= mTimeDelta;
            if (mTimeDelta > 1f) mTimeDelta = 1f;
            mTimeStart = time;
        }
        else
        {
            mTimeStarted = true;
            mTimeStart = Time.realtimeSinceStartup;
        }
        return mTimeDelta;
    }
}
