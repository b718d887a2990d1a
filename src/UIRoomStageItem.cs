/*
 * One list cell for a stage. OnLoadData takes the stage from its UIRoomStageData and shows its
 * name and icon, OnSelectItem toggles the highlight, and a click fires RoomSetting_Select with the
 * stage id. Awake finds the child widgets by name.
 */
using UnityEngine;

// A stage in the room settings' list: name and icon; a click selects it as the room's stage.
public class UIRoomStageItem : OptListCtrl.OptListSummary
{
    private StageCfg m_Stage;
    private UILabel m_NameLabel;
    private UISprite m_IconSprite;
    private GameObject m_objSelect;

    public override long UniqueId
    {
        get { return null == m_Stage ? 0 : m_Stage.StageId; }
    }

    public override void OnSelectItem(bool select)
    {
        if (null != m_objSelect)
        {
            m_objSelect.SetActive(select);
        }
    }

    public override void OnClick()
    {
        if (null != m_Stage)
        {
            EventMgr.Instance.FireEvent(EEventType.RoomSetting_Select, UniqueId);
        }
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        // The cast assumes the list feeds this cell UIRoomStageData items; an item of any other
        // type throws InvalidCastException.
        m_Stage = ((UIRoomStageData)item).Stage;
        if (null != m_NameLabel && null != m_Stage)
        {
            m_NameLabel.text = m_Stage.StageName;
        }
        Loaded(null == m_Stage ? null : m_Stage.Icon);
    }

    /// <summary>
    /// Applies the icon only when obj is the current stage's Icon name, so a call carrying another
    /// stage's name leaves the sprite unchanged.
    /// </summary>
    public void Loaded(object obj)
    {
        if (null == m_IconSprite || null == m_Stage || null == obj || (string)obj != m_Stage.Icon)
        {
            return;
        }
        m_IconSprite.spriteName = m_Stage.Icon;
    }

    void Awake()
    {
        m_NameLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        m_IconSprite = NGUITools.FindChildComponent<UISprite>(gameObject, "Icon");
        Transform select = transform.Find("Select");
        m_objSelect = null == select ? null : select.gameObject;
    }
}
