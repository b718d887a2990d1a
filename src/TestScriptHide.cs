/*
 * Deactivates itself in non-dev builds; in dev builds it initializes ScreenLog at start.
 */
using UnityEngine;
using GUIDefines;

/// <summary>
/// 如果是正式包 不再调用
/// </summary>
public class TestScriptHide : MonoBehaviour
{
	
    void Start()
    {
        if (!CommonDefines.IsDevVersion())
        {
            gameObject.SetActive(false);
            return;
        }
        ScreenLog.Instance.Init();
    }
}
