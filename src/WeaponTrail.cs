/*
 * Advances each weapon trail once per frame in LateUpdate by splitting the frame's time into fixed
 * substeps. In each substep, every trail with a positive time gets Itterate at a timestamp inside
 * the frame, and the other trails are cleared. After the substeps, active trails get UpdateTrail
 * with the current time and the clamped frame delta.
 */
using UnityEngine;

/// <summary>
/// 用于编辑武器轨迹效果的单条数据
/// </summary>
public class TronTrailSection
{
    public Vector3 point;
    public Vector3 upDir;
    public float time;

    public TronTrailSection()
    {
    }

    public TronTrailSection( Vector3 p, float t )
    {
        point = p;
        time = t;
    }
}

/// <summary>
/// 给武器执行轨迹编辑逻辑
/// </summary>
[AddComponentMenu( "WeaponTrail/Weapon Trail Editor View" )]
public class WeaponTrailEditorView : MonoBehaviour
{
    public WeaponTrail[] WeaponTrails;
    private float TrailDeltaT = 0.033f;
    private float AnimationIncrement = 0.003f;

    private static bool mCreateWeaponThread = false;
    void Start()
    {
        if (!mCreateWeaponThread)
        {
            mCreateWeaponThread = true;
        }
    }

    void LateUpdate()
    {

        ProcessWeaponTrails();

    }

    private void ProcessWeaponTrails()
    {
        if (WeaponTrails.Length < 1)
        {
            return;
        }

        // The frame delta is clamped to 0.066 seconds, so a longer frame is subdivided as if it
        // were that long. For a 0.02 s frame the loop runs 7 substeps of 0.003, at times from
        // Time.time - 0.017 to Time.time + 0.001.
        TrailDeltaT = Mathf.Clamp(Time.deltaTime, 0.0f, 0.066f);
        if (TrailDeltaT > 0.0f)
        {
            float AnimationIt = 0.0f;
            while (AnimationIt < TrailDeltaT)
            {
                // Increment
                AnimationIt += AnimationIncrement;

                // Update Trails                
                for (int i = 0; i < WeaponTrails.Length; i++)
                {
                    if (WeaponTrails[i].time > 0.0f)
                    {
                        WeaponTrails[i].Itterate(Time.time - TrailDeltaT + AnimationIt);
                    }
                    else
                    {
                        WeaponTrails[i].ClearTrail();
                    }
                }
            }
            AnimationIt -= TrailDeltaT;
            // Update Trails
            for (int i = 0; i < WeaponTrails.Length; i++)
            {
                if (WeaponTrails[i].time > 0.0f)
                {
                    WeaponTrails[i].UpdateTrail(Time.time, TrailDeltaT);
                }
            }
        }

    }
}
