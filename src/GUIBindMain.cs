/*
 * Drives a panel with two sub-views, one for binding an existing account and one for registering a
 * new one. OnInitMainUI resolves each widget by its hierarchy path under the UI root and then
 * hides the register sub-view. The other members work through these cached references and do
 * nothing where a lookup came back empty. Callers switch sub-views with ShowBindUI and
 * ShowRegisterUI, which also wipe the entered text when a view opens, and read what was typed
 * through the string properties. Problems are reported by passing an error code to ShowError,
 * which turns it into a tip box.
 */
using System;
using UnityEngine;

public class GUIBindMain : GUIBase
{
    /// <summary>
    /// Component taken from the panel's own root object and exposed read-only through Mono; it
    /// stays null if that object carries no BindMono.
    /// </summary>
    private BindMono m_MonoScript = null;
    /// <summary>
    /// Containers of the two sub-views; ShowBindUI and ShowRegisterUI toggle these and return early
    /// while they are null.
    /// </summary>
    private GameObject m_BindUI = null;
    private GameObject m_RegisterUI = null;

    /// <summary>
    /// Text labels found as the Label child of each input widget; the string properties read and
    /// write these, so the values come from the labels rather than from the UIInput fields below.
    /// </summary>
    private UILabel m_BindAccount = null;
    private UILabel m_BindPassword = null;
    private UILabel m_RegisterAccount = null;
    private UILabel m_RegisterPassword = null;
    private UILabel m_RegisterRePassword = null;

    private UIInput m_BindInput = null;
    private UIInput m_PasswordInput = null;
    private UIInput m_RegisterAccInput = null;
    private UIInput m_RegisterPwdInput = null;
    private UIInput m_RegisterRePwdInput = null;

    private Vector3 m_OldPos;


    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Everything is skipped when the base has no UI object, leaving every reference null, so
        // the properties return null and the Show methods return early.
        if (null != m_UIObject)
        {
            // The panel is placed at the origin with z -11000 first, and that position is what
            // m_OldPos records.
            m_UIObject.transform.localPosition = new Vector3(0.0f, 0.0f, -11000.0f);
            m_OldPos = m_UIObject.transform.localPosition;

            this.m_MonoScript = m_UIObject.GetComponent<BindMono>();

            // Each path is the hierarchy prefix plus this panel's object name, so the lookups
            // depend on the instance keeping that name; GameObject.Find only returns active
            // objects, so a sub-view disabled in the prefab would not be found.
            this.m_BindUI = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/BindUI");
            this.m_RegisterUI = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/RegisterUI");

            // Each widget is looked up the same way; a missing object leaves its field null
            // instead of throwing, and the property guards below absorb that.
            GameObject gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/BindUI/Middle/AccountInput/Label");
            if (null != gameObj)
            {
                this.m_BindAccount = gameObj.GetComponent<UILabel>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/BindUI/Middle/AccountInput");
            if (null != gameObj)
            {
                this.m_BindInput = gameObj.GetComponent<UIInput>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/BindUI/Middle/PasswordInput/Label");
            if (null != gameObj)
            {
                this.m_BindPassword = gameObj.GetComponent<UILabel>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/BindUI/Middle/PasswordInput");
            if (null != gameObj)
            {
                this.m_PasswordInput = gameObj.GetComponent<UIInput>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/RegisterUI/Middle/AccountInput/Label");
            if (null != gameObj)
            {
                this.m_RegisterAccount = gameObj.GetComponent<UILabel>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/RegisterUI/Middle/AccountInput");
            if (null != gameObj)
            {
                this.m_RegisterAccInput = gameObj.GetComponent<UIInput>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/RegisterUI/Middle/PasswordInput/Label");
            if (null != gameObj)
            {
                this.m_RegisterPassword = gameObj.GetComponent<UILabel>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/RegisterUI/Middle/PasswordInput");
            if (null != gameObj)
            {
                this.m_RegisterPwdInput = gameObj.GetComponent<UIInput>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/RegisterUI/Middle/ConfirmPasswordInput/Label");
            if (null != gameObj)
            {
                this.m_RegisterRePassword = gameObj.GetComponent<UILabel>();
            }

            gameObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/RegisterUI/Middle/ConfirmPasswordInput");
            if (null != gameObj)
            {
                this.m_RegisterRePwdInput = gameObj.GetComponent<UIInput>();
            }
            
            // This runs after all lookups, because hiding RegisterUI earlier would make its
            // children unfindable by GameObject.Find; the bind view's visibility is left as the
            // prefab has it.
            ShowRegisterUI(false);
        }
    }

    /// <summary>
    /// Drops the references to the script, the sub-views and the labels, so later property calls
    /// see null and return null or ignore the value.
    /// </summary>
    public override void OnDestroyUI()
    {
        this.m_MonoScript = null;
        this.m_BindUI = null;
        this.m_RegisterUI = null;
        this.m_BindAccount = null;
        this.m_BindPassword = null;
        this.m_RegisterAccount = null;
        this.m_RegisterPassword = null;
        this.m_RegisterRePassword = null;
    }

    /// <summary>
    /// Each time the panel gains focus, the shared chat widget is hidden if the chat UI is already
    /// open and shown otherwise.
    /// </summary>
    public override void OnFocus(object obj)
    {
	    if( m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT) )
	    {
            PublicUIMgr.Instance.ShowChatWidget = false;
	    }
	    else
	    {
            PublicUIMgr.Instance.ShowChatWidget = true;
	    }
    }

    public BindMono Mono
    {
        get
        {
            return this.m_MonoScript;
        }
    }

    /// <summary>
    /// Each text property uses Unity's overloaded bool test, which is false both for a null field
    /// and for a destroyed label; the getter then returns null and the setter drops the value.
    /// </summary>
    public String BindAccount
    {
        get
        {
            if (m_BindAccount)
            {
                return m_BindAccount.text;
            }
            return null;
        }
        set
        {
            if (m_BindAccount)
            {
                m_BindAccount.text = value;
            }
        }
    }

    public String BindPassword
    {
        get
        {
            if (m_BindPassword)
            {
                return m_BindPassword.text;
            }
            return null;
        }
        set
        {
            if (m_BindPassword)
            {
                m_BindPassword.text = value;
            }
        }
    }

    public String RegisterAccount
    {
        get
        {
            if (m_RegisterAccount)
            {
                return m_RegisterAccount.text;
            }
            return null;
        }
        set
        {
            if (m_RegisterAccount)
            {
                m_RegisterAccount.text = value;
            }
        }
    }

    public String RegisterPassword
    {
        get
        {
            if (m_RegisterPassword)
            {
                return m_RegisterPassword.text;
            }
            return null;
        }
        set
        {
            if (m_RegisterPassword)
            {
                m_RegisterPassword.text = value;
            }
        }
    }

    public String RegisterRePassword
    {
        get
        {
            if (m_RegisterRePassword)
            {
                return m_RegisterRePassword.text;
            }
            return null;
        }
        set
        {
            if (m_RegisterRePassword)
            {
                m_RegisterRePassword.text = value;
            }
        }
    }


    /// <summary>
    /// Turns the bind sub-view on or off; opening it blanks both fields so text from an earlier
    /// attempt is not shown again, while closing leaves the text as it was.
    /// </summary>
    public void ShowBindUI(bool bIsShow)
    {
        if (null == m_BindUI)
        {
            return;
        }

        m_BindUI.SetActive(bIsShow);

        if (bIsShow)
        {
            this.BindAccount = String.Empty;
            this.BindPassword = String.Empty;
        }
    }

    /// <summary>
    /// Same pattern for the register view, which clears all three labels on show; OnInitMainUI
    /// calls it with false, so no clearing happens at startup.
    /// </summary>
    public void ShowRegisterUI(bool bIsShow)
    {
        if (null == m_RegisterUI)
        {
            return;
        }

        m_RegisterUI.SetActive(bIsShow);

        if (bIsShow)
        {
            this.RegisterAccount = String.Empty;
            this.RegisterPassword = String.Empty;
            this.RegisterRePassword = String.Empty;
        }
    }

    /// <summary>
    /// Values are fixed explicitly; None has no case in ShowError, so passing it shows nothing.
    /// </summary>
    public enum EBindRegisterErrorCode
    {
        None = 0,
        Registered = 1,
        HaveBind = 2,
        AccountEmpty = 3,
        PasswordInputError = 4,
        PasswordFormError = 5,
        RePasswordError = 6,
        AccountOrPasswordError = 7,
        AccountFormError = 8,
        BindFaild = 9,
        RegisterFaild = 10,
        PasswordEmpty = 11
    }

    /// <summary>
    /// Maps each code to a message id, fetches that text through the client loader and opens a tip
    /// box only when the lookup returns an entry with non-empty text; codes without a case, and
    /// missing table rows, produce no box.
    /// </summary>
    public void ShowError(EBindRegisterErrorCode eError)
    {
        MessageTxt tipInfo = null;
        switch (eError)
        {
            case EBindRegisterErrorCode.Registered:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_HAS_REGISTERED);
                break;
            case EBindRegisterErrorCode.HaveBind:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_HAS_BIND);
                break;
            case EBindRegisterErrorCode.AccountEmpty:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_EMPTY);
                break;
            case EBindRegisterErrorCode.PasswordInputError:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.PASSWORD_ERROR);
                break;
            case EBindRegisterErrorCode.PasswordFormError:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.PASSWORD_FORMAT_ERROR);
                break;
            case EBindRegisterErrorCode.RePasswordError:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.PASSWORD_DIFFER);
                break;
            case EBindRegisterErrorCode.AccountOrPasswordError:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.BIND_ACC_OR_PSW_ERROR);
                break;
            case EBindRegisterErrorCode.AccountFormError:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_FORMAT_ERROR);
                break;
            case EBindRegisterErrorCode.BindFaild:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_CANT_BIND);
                break;
            // Registration failure reuses the already-registered message id, so Registered and
            // RegisterFaild show the same text.
            case EBindRegisterErrorCode.RegisterFaild:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_HAS_REGISTERED);
                break;
            case EBindRegisterErrorCode.PasswordEmpty:
                tipInfo = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.PASSWORD_EMPTY);
                break;
        }

        if (null != tipInfo && !string.IsNullOrEmpty(tipInfo.SzMessage))
        {
            // The tip box receives the message text together with the whole entry it came from.
            MessageBox.Instance.CreateTipBox(tipInfo.SzMessage, tipInfo);
        }
    }


}
