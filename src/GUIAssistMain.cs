/*
 * Builds the assist root UI under m_UIRootPanel, looks up its help, tween and dot-bar children by
 * full hierarchy path, and exposes them through read-only properties. OnDestroyUI clears the root,
 * control and offset references and resets AssistLogicMain.bShowAssist.
 */
using UnityEngine;

public class GUIAssistMain : GUIBase {

    private Transform pannelOffset;

    private GameObject m_AssistRoot;

    private GameObject m_AssistCtrl;

    private GameObject m_TweenFrom;

    private GameObject m_TweenTo;

    private UIDotScrollBar m_DotScrollBar;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject && null != AssetData && null != AssetData.mainAsset)
        {
            m_UIObject = Object.Instantiate(AssetData.mainAsset) as GameObject;
        }
        if (null != m_UIObject)
        {
            m_UIObject.transform.parent = m_UIRootPanel.transform;
            // z -10000 moves the help layer far along the depth axis from the root panel's origin.
            m_UIObject.transform.localPosition = new Vector3(0, 0, -10000);
            m_UIObject.transform.localScale = Vector3.one;
        }

        m_AssistRoot = m_UIObject;
        // GameObject.Find needs the full scene path, so each lookup joins the hierarchy prefix,
        // the instance name and the child path.
        m_AssistCtrl = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/PicHelper");
        m_TweenFrom = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/TweenFrom");
        m_TweenTo = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/TweenTo");
        pannelOffset = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/PicHelper/OffsetMask/Offset").transform;

        GameObject pannelDot = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/FrontPanel/DotScrollBar");
        // DotScrollBar stays null when this child is missing.
        if (null != pannelDot)
        {
            m_DotScrollBar = pannelDot.GetComponent<UIDotScrollBar>();
        }
    }

    public override void OnDestroyUI()
    {
        m_AssistRoot = null;
        m_AssistCtrl = null;
        pannelOffset = null;
        // The static flag is reset together with the cleared references.
        AssistLogicMain.bShowAssist = false;
    }

    public override void OnFocus(object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    public GameObject AssistRoot
    {
        get
        {
            return m_AssistRoot;
        }
    }

    public GameObject AssistCtrl
    {
        get
        {
            return m_AssistCtrl;
        }
    }

    public GameObject TweenFrom
    {
        get
        {
            return m_TweenFrom;
        }
    }

    public GameObject TweenTo
    {
        get
        {
            return m_TweenTo;
        }
    }

    public Transform PannelOffset
    {
        get
        {
            return pannelOffset;
        }
    }

    public UIDotScrollBar DotScrollBar
    {
        get
        {
            return m_DotScrollBar;
        }
    }
}
