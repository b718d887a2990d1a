/*
 * Tween callbacks for the VOS gesture screen: when an input's TweenPosition reaches its target or
 * finishes, the component passes its own GameObject to the VOS main UI, first to prepare input
 * collection and then to collect it.
 */
using UnityEngine;
using GUIDefines;
/// <summary>
/// 这个类用来响应VOS互动时手势模式界面的TweenPosition事件，当第一只手归位，完全显示在界面上的时候捕获这个事件，告诉VOS主界面准备收集输入
/// 当第二支手归位，完全显示在界面上的时候捕获这个事件，告诉VOS主界面收集输入。
/// </summary>
public class VOSModeEvent : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance of this component shares one main-UI reference.
    /// </summary>
    private static GUIVOSMain vosMainUI;//用来响应事件的VOS主界面
    public int nLineNum; //对了线条的索引数

    public void OnInputReachTarget(TweenPosition inputPos)
    {
        GetVosMainUI();//先获得一个vos界面的引用
        vosMainUI.ReadyCollectInput(base.gameObject);//再通知界面准备收集输入
    }
    
    public void OnInputFinished(TweenPosition inputPos)
    {
        GetVosMainUI();//先获得一个vos界面的引用
        vosMainUI.CollectInput(base.gameObject);//告诉vos界面，我就是我，我已经对了

    }

    private void GetVosMainUI()
    {
        if (vosMainUI == null)
        {
            GameObject gameLogic = GameObject.Find(@"/CommonScript/GameLogic");
            if (null != gameLogic)
            {
                DynamicUI dyUi = gameLogic.GetComponent<DynamicUI>();
            }
        }

    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



}
