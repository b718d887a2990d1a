/*
 * Handles button actions for web pages, top-up, recharge polling, leaving the game and
 * screenshots, passing each to the shared platform-tools singleton, the network sender or a
 * channel SDK wrapper. Inspector fields choose what a handler opens, and a non-empty WebUrl wins
 * over WebUrlId. A screenshot runs as a coroutine that waits for the end of the frame before it
 * reads pixels and writes a PNG.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PlatformToolsUIEvent : MonoBehaviour
{
	/// <summary>
	/// 弹出社区平台UI的种类
	/// 只能携带1种UI
	/// </summary>
	public EOpenPlatformType PlatformType;	
	
	/// <summary>
	/// 发送的分享文本ID
	/// </summary>
	public int ShareId;
	
	/// <summary>
	/// 打开网页的ID
	/// </summary>
	public int WebUrlId;
	
	public string WebUrl = string.Empty;
	
	/// <summary>
	/// The size is read once, when the component awakes, so a later change of screen size
	/// does not reach captures. With capx and capy defaulting to 0, a capture covers the whole
	/// screen from the bottom-left corner.
	/// </summary>
	private int capwidth;
	private int capheight;
	
	/// <summary>
	/// 截屏的位置
	/// </summary>
	private int capx;
	private int capy;
	

	void Awake()
	{
		capwidth = Screen.width;
		capheight = Screen.height;
	}

	void Start()
	{
		
	}
	
	/// <summary>
	/// 打开网页
	/// </summary>
	public void OpenWebUrl()
	{
		// In offline mode a tip box shows for 2 seconds and no page opens.
		if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f );
            return;
        }
		// An explicit URL takes precedence, and the id path is used only when WebUrl is empty;
		// true here is the with-UI variant, against the false passed by OpenUrlWithoutUI.
		if(!string.IsNullOrEmpty(WebUrl))
		{
			PlatformToolsLogicMain.Instance.OpenWebUrl(WebUrl, true);
		}
		else
		{
			PlatformToolsLogicMain.Instance.OpenWebUrl(WebUrlId);
		}
	}
	
	/// <summary>
	/// 无UI打开webview
	/// </summary>
	public void OpenUrlWithoutUI()
	{
		// With an empty WebUrl nothing happens, since there is no id fallback in this path.
		if(!string.IsNullOrEmpty(WebUrl))
		{
			PlatformToolsLogicMain.Instance.OpenWebUrl(WebUrl, false);
		}
	}
	
	
	/// <summary>
	/// 关闭Webview
	/// </summary>
	
	public void CloseWebView()
	{
		PlatformToolsLogicMain.Instance.CloseWebPage();
	}
	
	
	/// <summary>
	/// 打开充值页面
	/// </summary>
	public void OpenRechargeUrl()
	{
        // An empty price string is passed when no product is chosen; the overload below passes the
        // product's price instead.
        PlatformToolsLogicMain.Instance.OpenRechargeUrl(string.Empty);
	}

    public void OpenRechargeUrl(GameProductData info)
    {
        PlatformToolsLogicMain.Instance.OpenRechargeUrl(info.price);
    }
	
    /// <summary>
    /// privateMethod:
    /// 
    /// 不建议直接使用的方法.
    /// 
    ///             新增补单功能，强制补单.
    ///             可询问玩家.
    /// </summary>
    void OnRefresh()
    {
        if (OfflinePlay.Offline)
            return;
        // Asks the server for recharge orders that have completed, the same query the channel pay
        // polling sends every 10 seconds.
        ZenmeTec.CSQueryRechargeSuccOrderMsg queryRechargeSuccOrderMsg =
            new ZenmeTec.CSQueryRechargeSuccOrderMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(queryRechargeSuccOrderMsg);
    }

    private void QuitGame()
    {
        // This channel returns right after its SDK exit call and never reaches Application.Quit
        // here. The other channels run their exit call and then fall through to Application.Quit,
        // as does a build with no matching channel.
        if (CommonDefines.Is91AndroidVersion())
        {
            NOChannelLogic.Instance.No_Exit();
            return;
        }
        if (CommonDefines.IsUCAndroidVersion())
        {
            UcChannelLogic.Instance.exitSDK();
        }
        else if (CommonDefines.IsSouGouAndroidVersion())
        {
            SouGouChannelLogic.Instance.SouGou_Exit();
        }
        else if  (CommonDefines.IsKuGouAndroidVersion())
        {
            KuGouChannelLogic.Instance.KuGou_Exit();
        }
       
		Application.Quit();
    }
	
	
	
	#region 保存截屏
	
	
	/// <summary>
	/// 开始截屏
	/// </summary>
	/// <param name="path"></param>
	public void CaptureScreen(string path)
	{
		StartCoroutine(getScreenTexture(path));
	}	
	
	
	/// <summary>
	/// 协程截屏
	/// </summary>
	/// <returns></returns>
	private IEnumerator getScreenTexture(string path)
	{
		// ReadPixels must run after rendering finishes for the frame, otherwise it reads an
		// incomplete buffer.
		yield return new WaitForEndOfFrame();
		Texture2D t = new Texture2D(capwidth, capheight, TextureFormat.RGB24, true);
		t.ReadPixels(new Rect(capx, capy, capwidth, capheight), 0, 0, false);
		t.Apply();
		byte[] byt = t.EncodeToPNG();
		Destroy(t);
		// Any file already at path is overwritten.
		System.IO.File.WriteAllBytes(path, byt);
	}
	#endregion
}
