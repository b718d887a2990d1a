/*
 * Binds the server-address panel: on init it looks up the address label and three checkboxes under
 * ServerListUI by hierarchy path, and it hides the shared Logo object. Other code then reads the
 * typed address and the checkbox states through the getter and the three properties. OnDestroyUI
 * drops all four references, so these accessors hold widgets only between init and teardown.
 */
using GUIDefines;

public class GUIIPAddrInput : GUIBase
{
    UILabel m_IpAddrLabel = null;
    UICheckbox m_FemaleCheckBox = null;
    UICheckbox m_MaleCheckBox = null;
    UICheckbox m_OfflineCheckBox = null;

    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        UnityEngine.GameObject uiText = UnityEngine.GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/ServerListUI/IpInput");

        UnityEngine.Transform trans = uiText.transform.FindChild("Label");
        m_IpAddrLabel = trans.GetComponent<UILabel>();

        {
            // Each checkbox lookup is optional: if the object is missing, its field stays null and
            // the matching property returns null.
            UnityEngine.GameObject uiTexture = UnityEngine.GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/ServerListUI/FemaleCheckbox");

            if (null != uiTexture)
            {
                m_FemaleCheckBox = uiTexture.GetComponent<UICheckbox>();
            }
        }
        {
            UnityEngine.GameObject uiTexture = UnityEngine.GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/ServerListUI/OfflineCheckBox");

            if (null != uiTexture)
            {
                m_OfflineCheckBox = uiTexture.GetComponent<UICheckbox>();
            }
        }
        {
            UnityEngine.GameObject uiTexture = UnityEngine.GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/ServerListUI/MaleCheckbox");

            if (null != uiTexture)
            {
                m_MaleCheckBox = uiTexture.GetComponent<UICheckbox>();
            }
        }

        // Logo is looked up directly under the hierarchy root rather than under this panel, so
        // this hides an object outside this UI.
        UnityEngine.GameObject uiLogo = UnityEngine.GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + "Logo");
        if (null != uiLogo)
        {
            uiLogo.SetActive(false);
        }
    }

    public override void OnDestroyUI()
    {
        m_IpAddrLabel = null;
        m_FemaleCheckBox = null;
        m_MaleCheckBox = null;
        m_OfflineCheckBox = null;
    }

    public override void OnFocus(object obj)
    {

    }

    public string GetIpAddr()
    {
        // Returns the label's current text as it is, with no trimming or address validation.
        return m_IpAddrLabel.text;
    }

    public UICheckbox FemaleBox
    {
        get
        {
            return m_FemaleCheckBox;
        }
    }

    public UICheckbox OfflineCheckBox
    {
        get
        {
            return m_OfflineCheckBox;
        }
    }

    public UICheckbox MaleBox
    {
        get
        {
            return m_MaleCheckBox;
        }
    }
}
