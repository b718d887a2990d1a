/*
 * Share window that moves its root to z = -13000 when opened and exposes its input label's text as
 * the share text, set through SetCurrentShareText and read back through GetShareText.
 */
using UnityEngine;



/// <summary>
/// 分享界面
/// </summary>
public class GUIShare : GUIBase
{
    private UILabel m_Label = null;
	public GUIShare()
	{
      
	}
    
    // 初始化主界面
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        m_UIObject.transform.localPosition = new Vector3(0f, 0f, -13000f);

        GameObject obj = GameObject.Find(m_strUIRoot + @"/Main/Input/Label");
        if (null != obj)
        {
            m_Label = obj.GetComponent<UILabel>();
        }

    }
    
    // 清除主界面
    public override void OnDestroyUI()
    {
       
    }
    
    // 实现GUIBase的虚函数
    public override void OnFocus(object obj)
    {
        
    } 

    public void SetCurrentShareText(EOpenPlatformType platform,string text)
    {
        m_Label.text = text;
    }

    /// <summary>
    /// Returns whatever the label currently shows, which may be the last set text or any change
    /// made to the label since.
    /// </summary>
    public string GetShareText()
    {
        return m_Label.text;
    }
}
