/*
 * Camera updates always run in wedding rooms; elsewhere they run only when performance is not
 * middle or low.
 */
using UnityEngine;

public class GlobalFunction
{
    public GlobalFunction()
    { 
    }

    public static bool isUpdateCamera()
    {
        if (MatchRoom.Instance.bWeddingRoom)
        {
            return true;
        }
        if (Performance.Instance.IsMiddleOrLowPerformance())
        {
            return false;
        }
        return true;
    }
};
