/*
 * Holds one course task's data record together with its course type and two tick times, all reset
 * to null, NONE or zero on construction.
 */
using UnityEngine;
using ZenmeTec;

public class C_CourseTaskData
{
    public CourseTaskData _Data = null;

    public ECourseType _eType = ECourseType.NONE;
    public float _fTickTime = 0.0f;
    public float _fTickEndTime = 0.0f;

    public C_CourseTaskData()
    {
        _Data = null;
        _eType = ECourseType.NONE;
        _fTickTime = 0.0f;
        _fTickEndTime = 0.0f;
    }
}
