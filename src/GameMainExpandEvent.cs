/*
 * On Start, finds the DynamicUI component on /CommonScript/GameLogic and caches the game main UI's
 * GameUIMainLogic from it.
 */
using UnityEngine;

/// <summary>
/// 主游戏界面扩展事件类
/// </summary>
public class GameMainExpandEvent : MonoBehaviour
{
    private GameMainUILogic m_GameMainUILogic = null;
    private DynamicUI m_DynamicUI = null;

    void Start()
    {
        GameObject objCommonScript = GameObject.Find( "/CommonScript/GameLogic" );
        if( null != objCommonScript )
        {
            m_DynamicUI = objCommonScript.GetComponent< DynamicUI >();
        }

        m_GameMainUILogic = m_DynamicUI.GameMainUI.GameUIMainLogic;
    }
}
