/*
 * Wraps a Java web-view bridge reached over JNI. Init fetches the bridge instance once, SetMargin
 * stores the page rectangle, and OpenWebUrl and CloseWebView call static Java methods on it. The
 * bridge object is static and shared by every instance, while the init flag and margins belong to
 * each instance.
 */
using UnityEngine;

/// <summary>
/// 微博分享功能实现
/// </summary>
public class WeiboPlatform 
{
    private bool m_bLogin = false;          //微博是否登陆
    private bool m_bInit = false;
    private int m_Left;
    private int m_Top;
    private int m_Right;
    private int m_Bottom;

    public PlatformUserInfo SelfUserInfo;

    private static AndroidJavaObject cls_WeiboActivity = null;
   
    public void Init()
    {
        if (m_bInit == false)
        {
            // Attaches the calling thread to the Java VM before any JNI call; InitWeiboActivity
            // runs before m_bInit is set, so its own guard still passes.
            AndroidJNI.AttachCurrentThread();
            InitWeiboActivity();
            m_bInit = true;
            SelfUserInfo.id = 0;
            SelfUserInfo.image = string.Empty;
            SelfUserInfo.name = string.Empty;
        }       
    }


    private void InitWeiboActivity()
    {
        if (m_bInit == false)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.fentevan.games.renrenxiuwu.WebViewInterface"))
            {
                // The GetInstance result is stored statically; when it is null, OpenWebUrl and
                // CloseWebView silently do nothing.
                cls_WeiboActivity = jc.CallStatic<AndroidJavaObject>("GetInstance");
            }
            if (cls_WeiboActivity == null)
            {
                ClientLog.Instance.LogError("Error!!!!cls_WeiboActivity == null!!!!!!");
            }
            else
            {
                ClientLog.Instance.LogError("OK!!!!cls_WeiboActivity == null!!!!!!");
            }
        }
    }

    public void OpenWebUrl(string url)
    {
        if (cls_WeiboActivity != null)
        {
            ClientLog.Instance.LogErrorEx("Unity!!!!!!!!OpenWebUrl   " + m_Left.ToString() + "  " + m_Top.ToString() + "  " + m_Right + "  " + m_Bottom.ToString());
            // Margins are 0 until SetMargin is called, so set them first to get a page inset from
            // the screen edges.
            cls_WeiboActivity.CallStatic("OpenWebUrl", url,m_Left,m_Top,m_Right,m_Bottom);
        }
    }

    public void CloseWebView()
    {
        if (cls_WeiboActivity != null)
        {
            cls_WeiboActivity.CallStatic("CloseWebView");
        }
    }

    public void SetMargin(int left, int top, int right, int bottom)
    {
        this.m_Left = left;
        this.m_Top = top;
        this.m_Right = right;
        this.m_Bottom = bottom;
    }
}
