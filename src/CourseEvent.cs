/*
 * Component whose TpGiveupTaskGroup plays the give-up panel tween on the course UI when the
 * dynamic and course UIs exist.
 */
using UnityEngine;

/// <summary>
/// 事件脚本
/// </summary>
public class CourseEvent : MonoBehaviour
{
    void TpGiveupTaskGroup()
    {
        if ((null != GlobalScriptInstanceMgr.Instance._DynamicUI) && (GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI != null))
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI.TweenGiveupTaskPanel();
        }
    }
}
