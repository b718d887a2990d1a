/*
 * Edits room settings: the stage choice, the lock switch and the password. Values are read from
 * MatchRoom when the main UI opens, changed through registered events, and sent back by OK
 * together with the chosen stage. The lock state is held only in the switch sprite's name, and the
 * password only in the input's text.
 */
using UnityEngine;

using System.Collections.Generic;
public class GUIRoomSetting : GUIBase
{
    /// <summary>
    /// Shared cryptographic random source for generated passwords.
    /// </summary>
    private static readonly System.Security.Cryptography.RNGCryptoServiceProvider s_PwdRng = new System.Security.Cryptography.RNGCryptoServiceProvider();

    private UIInput m_PwdInput;
    private UISprite m_LockSwitchSprite;    
    private OptListCtrl m_optList;
    private long m_nSelectStage;
    private List<OptListCtrl.OptListItem> m_lstStage = new List<OptListCtrl.OptListItem>();

    public GUIRoomSetting()
    {

    }

    public override void OnInitCrtl()
    {
        EventMgr.Instance.RegisterEvent(EEventType.RoomSetting_Select, new HandleEvent(Select));
        EventMgr.Instance.RegisterEvent(EEventType.RoomSetting_OK, new HandleEvent(OK));
        EventMgr.Instance.RegisterEvent(EEventType.RoomSetting_Rand, new HandleEvent(RandPwd));
        EventMgr.Instance.RegisterEvent(EEventType.RoomSetting_Switch, new HandleEvent(OnSwitchPwd));
        EventMgr.Instance.RegisterEvent(EEventType.UserIconLoadOK, new HandleEvent(Loaded));

        m_optList = GetComponent<OptListCtrl>(m_strUIRoot + "/Main/SceneGroup");
        m_PwdInput = GetComponent<UIInput>(m_strUIRoot + "/Main/LockInstall/Input");
        m_LockSwitchSprite = GetComponent<UISprite>(m_strUIRoot + "/Main/LockInstall/LockSwitch/Background");
    }

    /// <summary>
    /// Stage items are appended to m_lstStage, which OnDestroyUI empties, so each opening fills it
    /// again from the Dance stage config.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        RoomPwd = MatchRoom.Instance.RoomPassword;
        LockSwitch = (MatchRoom.Instance.IsLock == 1 ? true : false);
        List<StageCfg> lstStage = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(EStageType.Dance);
        if(null != m_optList && null != lstStage)
        {
            for (int i = 0; i < lstStage.Count; i++)
            {
                m_lstStage.Add(new UIRoomStageData(lstStage[i]));
            }

            m_optList.UpdateItemList(m_lstStage, false);
        }
        m_nSelectStage = MatchRoom.Instance.AthliceStageID;
    }

    public override void OnDestroyUI()
    {
        m_nSelectStage = 0;
        m_lstStage.Clear();
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomSetting_Select, new HandleEvent(Select));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomSetting_OK, new HandleEvent(OK));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomSetting_Rand, new HandleEvent(RandPwd));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomSetting_Switch, new HandleEvent(OnSwitchPwd));
        EventMgr.Instance.UnRegisterEvent(EEventType.UserIconLoadOK, new HandleEvent(Loaded));
    }

    public override void OnFocus(object obj)
    {
        
    }

    /// <summary>
    /// Passes the icon-loaded event to every summary item. The foreach casts each item to
    /// UIRoomStageItem, so any other item type throws an InvalidCastException.
    /// </summary>
    private void Loaded(object obj)
    {
        if (null == m_optList || null == m_optList.SummaryList)
        {
            return;
        }
        Debug.LogError("====="+obj.ToString());
        foreach(UIRoomStageItem lst in m_optList.SummaryList)
        {
            lst.Loaded(obj);
        }
        
    }

    private string RoomPwd 
    { 
        get 
        {
            if (null == m_PwdInput)
            {
                return string.Empty;
            }
            return m_PwdInput.text;
        }
        set 
        {
            if (null == m_PwdInput)
            {
                return;
            }
            m_PwdInput.text = value;
        }
    }

    /// <summary>
    /// True only when the sprite name is exactly "ON"; any other name reads as off.
    /// </summary>
    private bool LockSwitch
    {
        get 
        {
            if (null == m_LockSwitchSprite)
            {
                return false;
            }
            return m_LockSwitchSprite.spriteName == "ON" ? true : false;
        }
        set
        {
            if(null == m_LockSwitchSprite)
            {
                return;
            }
            m_LockSwitchSprite.spriteName = (value ? "ON" : "OFF");
        }
    }

    /// <summary>
    /// The boxed argument must be a long, because unboxing to long fails for any other type.
    /// </summary>
    private void Select(object obj)
    {
        if(null == m_optList)
        {
            return;
        }
        m_nSelectStage = (long)obj;
        m_optList.SelectItemSummary(m_nSelectStage, true);
    }

    /// <summary>
    /// Sends the current music settings with the selected stage and the typed password, then closes
    /// the stage select UI. The password text is sent whether the lock is on or off.
    /// </summary>
    private void OK(object obj)
    {
        MatchRoom.Instance.SendMusicID(MatchRoom.Instance.MusicID, MatchRoom.Instance.MusicLev, MatchRoom.Instance.MusicMode, (int)m_nSelectStage, RoomPwd);

        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.RoomStageSelect);
    }

    private void RandPwd(object obj)
    {
        byte[] arrBytes = new byte[4];
        s_PwdRng.GetBytes(arrBytes);
        // The remainder is 0 to 8998, so passwords range from 1000 to 9998 and always have four
        // digits.
        int nRandPwd = 1000 + (int)(System.BitConverter.ToUInt32(arrBytes, 0) % 8999u);

        LockSwitch = true;
        RoomPwd = nRandPwd.ToString();
    }

    /// <summary>
    /// Turning the lock on keeps an existing password or generates a new one; turning it off clears
    /// the password.
    /// </summary>
    void OnSwitchPwd(object obj)
    {
        LockSwitch = !LockSwitch;
        if (LockSwitch)
        {
            if (string.IsNullOrEmpty(RoomPwd))
            {
                RandPwd(null);
            }
        }
        else
        {
            RoomPwd = string.Empty;
        }
    }
}
