/*
 * Runs a modal message box that shows either a text label or a named sprite. It has two layouts: a
 * tip layout with no buttons, and a dialog layout with OK and optional Cancel. An optional
 * checkbox can be shown too. OnInitMainUI caches the child objects and their authored positions,
 * then hides the box. The six-argument ShowMessageBoxUI later lays out each call from those cached
 * positions rather than from wherever an earlier call left the children. IsNoticeOnceChecked reads
 * the checkbox after the user responds.
 */
using GUIDefines;

public class GUIMessageBox : GUIBase
{
    UnityEngine.GameObject m_LabelObj = null;
    UnityEngine.GameObject m_SpriteObj = null;

    UnityEngine.GameObject m_OkBtn = null;
    UnityEngine.GameObject m_CancelBtn = null;

    UnityEngine.BoxCollider m_BoxCollider = null;

    UILabel m_InfoLabel = null;

    UnityEngine.Vector3 m_vOkBtnPos = UnityEngine.Vector3.zero;

    UnityEngine.GameObject m_CheckBoxObj = null;
    UICheckbox m_CheckBox = null;

    UnityEngine.Vector3 m_MsgBoxPos = UnityEngine.Vector3.zero;

    /// <summary>
    /// The tip layout places the message sprite 30 units below its authored dialog position.
    /// </summary>
    float SPRITEMSG_TIP_OFFSET_Y = -30;
    UnityEngine.Vector3 m_MsgTipPos = UnityEngine.Vector3.zero;

    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        if (null != m_UIObject)
        {
            m_UIObject.transform.localPosition = new UnityEngine.Vector3(0.0f, 0.0f, -20000.0f);

            // The sprite's authored position becomes the dialog layout position, and the tip
            // position is derived from it. For example, authored y 50 gives tip y 20, with x and z
            // unchanged.
            UnityEngine.GameObject TempObj = UnityEngine.GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/MessageSprite");
            if (null != TempObj)
            {
                m_MsgBoxPos = TempObj.transform.localPosition;
                m_MsgTipPos = new UnityEngine.Vector3(m_MsgBoxPos.x, m_MsgBoxPos.y + SPRITEMSG_TIP_OFFSET_Y, m_MsgBoxPos.z);
            }

            m_LabelObj = UnityEngine.GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/Label");
            if (null != m_LabelObj)
            {
                m_InfoLabel = m_LabelObj.GetComponent<UILabel>();
            }

            m_SpriteObj = UnityEngine.GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/MessageSprite");

            m_OkBtn = UnityEngine.GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/OKButton");
            m_CancelBtn = UnityEngine.GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/CancelButton");

            if(null != m_OkBtn)
            {
                // The OK button's authored position is captured before any layout change, so the
                // two-button layout can be restored after an OK-only call has centred it.
                m_vOkBtnPos = m_OkBtn.transform.localPosition;
            }

            UnityEngine.GameObject markObj = null;
            // Mark and Checkbox are looked up under m_strUIRoot, while the other children are
            // found via UIHierarchyPath plus the object name.
            markObj = UnityEngine.GameObject.Find(m_strUIRoot + "/Mark");
            if (null != markObj)
            {
                m_BoxCollider = markObj.GetComponent<UnityEngine.BoxCollider>();
            }

            m_CheckBoxObj = UnityEngine.GameObject.Find(m_strUIRoot + "/Main/Checkbox");
            if (null != m_CheckBoxObj)
            {
                m_CheckBox = m_CheckBoxObj.GetComponent<UICheckbox>();
                // The checkbox starts hidden; only ShowCheckBox makes it visible.
                m_CheckBoxObj.SetActive(false);
            }
        }
        
        // Every initialised box ends up hidden until a show call. If m_UIObject is null, this call
        // does nothing.
        this.ShowMessageBoxUI(false);
    }

    public override void OnDestroyUI()
    {

    }

    public override void OnFocus(object obj)
    {

    }
    
    public void UpdateBoxInfo(string strInfo)
    {
        if (null == m_InfoLabel)
        {
            return;
        }
        m_InfoLabel.text = strInfo;
    }    
    
    public void ShowMessageBoxUI(bool bVisble)
    {
        if(null == m_UIObject)
        {
            return;
        }

        // This overload only toggles the root; it leaves the text, sprite and button layout as
        // they were.
        m_UIObject.SetActive(bVisble);
    }

    public void ShowMessageBoxUI(bool bVisible, bool bSpriteBox, string szInfo,
                                 bool bTipBox, bool bOnlyOK, bool bCheck)
    {
        if (null == m_UIObject)
        {
            return;
        }

        // A hide request ignores all the other arguments.
        if (false == bVisible)
        {
            this.ShowMessageBoxUI(false);
            return;
        }

        m_UIObject.SetActive(true);

        // szInfo is read as a sprite name or as label text depending on bSpriteBox, and exactly
        // one of the two children is left active.
        if(bSpriteBox)
        {
            if(null != m_LabelObj)
            {
                m_LabelObj.SetActive(false);
            }

            if(null != m_SpriteObj)
            {
                m_SpriteObj.SetActive(true);
                UISprite texSprite = m_SpriteObj.GetComponent<UISprite>();
                if (null != texSprite)
                {
                    texSprite.spriteName = szInfo;
                }
            }
        }
        else
        {
            if(null != m_SpriteObj)
            {
                m_SpriteObj.SetActive(false);
            }

            if(null != m_LabelObj)
            {
                m_LabelObj.SetActive(true);
                UILabel texLabel = m_LabelObj.GetComponent<UILabel>();
                if (null != texLabel)
                {
                    texLabel.text = szInfo;
                }
            }
        }

        // The tip layout hides both buttons and moves the sprite down. The dialog layout restores
        // the sprite's authored position.
        if(bTipBox)
        {
            if(null != m_OkBtn)
            {
                m_OkBtn.SetActive(false);
            }

            if(null != m_CancelBtn)
            {
                m_CancelBtn.SetActive(false);
            }

            if(null != m_SpriteObj)
            {
                m_SpriteObj.transform.localPosition = m_MsgTipPos;
            }
        }
        else
        {
            UnityEngine.Vector3 vPos = UnityEngine.Vector3.zero;

            if (null != m_OkBtn)
            {
                // OK-only centres OK at x 0, keeping the authored y and z, and hides Cancel. For
                // example, authored (-80, -60, 0) becomes (0, -60, 0). Otherwise OK returns to its
                // authored position.
                vPos = bOnlyOK ? new UnityEngine.Vector3(0.0f, m_vOkBtnPos.y, m_vOkBtnPos.z) : m_vOkBtnPos;
                m_OkBtn.transform.localPosition = vPos;
                m_OkBtn.SetActive(true);
            }

            if(null != m_CancelBtn)
            {
                m_CancelBtn.SetActive(!bOnlyOK);
            }

            if(null != m_SpriteObj)
            {
                m_SpriteObj.transform.localPosition = m_MsgBoxPos;
            }
        }

        // The checkbox visibility is set on every visible call, so bCheck false hides a checkbox
        // left showing by an earlier call.
        this.ShowCheckBox(bCheck);
    }

    public void ShowCheckBox(bool bShow)
    {
        if (m_CheckBoxObj != null)
        {
            m_CheckBoxObj.SetActive(bShow);

            if (bShow)
            {
                // Showing the checkbox resets it to unchecked, so each display starts unchecked.
                m_CheckBox.Set(false);
            }
        }
    }

    public bool IsNoticeOnceChecked()
    {
        // Reports false when no checkbox component was found.
        if (m_CheckBox != null)
            return m_CheckBox.isChecked;
        else
            return false;
    }
}
