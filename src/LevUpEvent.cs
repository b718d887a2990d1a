/*
 * Forwards clicks on its object to LevUpWithUIMgr.Next, advancing or closing the window.
 */
using UnityEngine;

/// <summary>
/// 升级提示界面（GUILevUp）的点击：下一条提示或关闭
/// </summary>
public class LevUpEvent : MonoBehaviour
{
    void OnClick()
    {
        LevUpWithUIMgr.Instance.Next();
    }
}
