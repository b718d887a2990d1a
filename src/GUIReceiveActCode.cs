/*
 * Panel holding the activation-code input. On init it finds the input label and passes the active
 * main-menu root, possibly null, to the input's AutoSetCtrlPosByTouchKeyboard component; CodeText
 * then reads or writes the typed code.
 */
using UnityEngine;

public class GUIReceiveActCode : GUIBase
{
    //兑换码文本输入框
    private UILabel m_Label;
    
    GameObject m_RootObj = null;
    Vector3 m_vRootObjPos = new Vector3();
    
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        m_RootObj = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.RootObj;
        if (m_RootObj != null)
        {
            m_vRootObjPos = m_RootObj.transform.localPosition;
        }

        GameObject getObject = GameObject.Find(m_strUIRoot + "/Main/Input/Label");
        if (null != getObject)
        {
            m_Label = getObject.GetComponent<UILabel>();
        }

        getObject = GameObject.Find(m_strUIRoot + "/Main/Input");

        if (null != getObject)
        {
            AutoSetCtrlPosByTouchKeyboard autoSetCtrl = getObject.GetComponent<AutoSetCtrlPosByTouchKeyboard>();

            if (autoSetCtrl != null)
            {
                autoSetCtrl.SetTargetObj(m_RootObj);
            }
        }
    }

    public override void OnDestroyUI()
    {

    }
    
    public override void OnFocus(object obj)
    {

    }
    /// <summary>
    /// The platform argument is not read; only the label text is replaced.
    /// </summary>
    public void SetCurrentShareText(EOpenPlatformType platform, string text)
    {
        if(m_Label != null)
        {
            m_Label.text = text;
        }
    }

    public string CodeText
    {
        // Returns an empty string, never null, when the label was not found, and the setter then
        // does nothing.
        get { return m_Label == null ? string.Empty : m_Label.text; }
        set { if (m_Label != null) { m_Label.text = value; } }
    }
}
