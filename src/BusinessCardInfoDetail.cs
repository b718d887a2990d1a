/*
 * Shows the detail part of a business card: the avatar model and which action buttons are visible.
 * Awake finds the body control and six button objects under fixed child paths, and each Visible
 * setter toggles its button while skipping one that was not found. ShowDetail stores the card
 * info, sets button visibility from ownership, sex, friendship and guild state, and then refreshes
 * the body model. Start registers two event handlers that OnDestroy removes: a friend event
 * recomputes the add-friend button, and a mall info message opens the shopping cart's one-key buy
 * menu with the received items.
 */
using UnityEngine;


[AddComponentMenu("rrmusic/BusinessCard/BusinessCardInfoDetail")]
public class BusinessCardInfoDetail : MonoBehaviour
{ 
    public bool MakeWishVisible
    {
        set
        {
            if (null != btnWish)
            {
                btnWish.SetActive(value);
            }
        }
    }

    public bool SendPresentVisible
    {
        set
        {
            if (null != btnPresent)
            {
                btnPresent.SetActive(value);
            }
        }
    }

    public bool AddFriendVisible
    {
        set
        {
            if (null != btnAddFriend)
            {
                btnAddFriend.SetActive(value);
            }
        }
    }

    public bool WhisperVisible
    {
        set
        {
            if (null != btnWhipsper)
            {
                btnWhipsper.SetActive(value);
            }
        }
    }

    public bool BuyAllVisible
    {
        set
        {
            if (null != btnBuyAll)
            {
                btnBuyAll.SetActive(value);
            }
        }
    }

    public bool InviteVisible
    {
        set
        {
            if (null != btnInvite)
            {
                btnInvite.SetActive(value);
            }
        }
    }

    public long CharId
    {
        // Returns 0 until ShowDetail has stored a card.
        get { return businessCardInfo == null ? 0 : businessCardInfo.CharId; }
    }

    public void ShowDetail(ZenmeTec.BusinessCardInfo info)
    {
        // Returns with nothing changed when info or the controlled player is missing, so the
        // buttons keep their previous visibility.
        if (info == null || null == GlobalScriptInstanceMgr.Instance._PlayerControl ||
            null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            return;
        }

        businessCardInfo = info;

        bool self = businessCardInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
        bool sameSex = info.Sex == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;

        MakeWishVisible = false;
        SendPresentVisible = !self;
        // Invite is shown only when every condition holds: the viewed player has GuildId 0, the
        // local guild info with its leader's base info exists, that leader's CharId is the
        // controlled player's, and the guild system switch is on. Any single failure hides the
        // button.
        if (businessCardInfo.GuildId != 0 || GuildLogicMain.Instance.MyGuildInfo == null ||
            GuildLogicMain.Instance.MyGuildInfo.LeaderInfo == null || GuildLogicMain.Instance.MyGuildInfo.LeaderInfo.PlayBaseInfo == null ||
            GuildLogicMain.Instance.MyGuildInfo.LeaderInfo.PlayBaseInfo.CharId != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId ||
            !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Guild))
        {
            InviteVisible = false;
        }
        else
        {
            InviteVisible = true;
        }

        // Hidden on one's own card and for players who are already friends.
        AddFriendVisible = !self && !FriendLogicMain.Instance.HaveThisFriend(info.CharId);
        WhisperVisible = !self;

        // 检测角色身上是否有不属于自己的时装，如果是，则“购买同款”按钮显示
        bool findAvatarNotBelongTo = false;
        // The scan stops at the first avatar whose TemplateId the bag cannot find, and null
        // entries are skipped. A null or empty list leaves the flag false. For example, the list
        // [owned A, null, unowned B] sets the flag at B.
        if (info.AvatarList != null)
        {
            foreach (ZenmeTec.AvatarInfo avatarInfo in info.AvatarList)
            {
                if (avatarInfo == null)
                {
                    continue;
                }
                if (Bag.Instance.GetAvatarFormAll(avatarInfo.TemplateId) == null)
                {
                    findAvatarNotBelongTo = true;
                    break;
                }
            }
        }
        BuyAllVisible = !self && sameSex && findAvatarNotBelongTo;
        BuyAllVisible = false;

        // Rebuilds the model from the card's sex, model id, skin colour, avatar lists, stature and
        // CharId.
        bodyCtrl.RefreshAvatar(info.Sex, info.ModelId, info.SkinColor, info.AvatarList, info.Stature, info.VipAvatarList, info.CharId);
    }

    private ZenmeTec.BusinessCardInfo businessCardInfo;

    private PlayerAvatarBodyCtrl bodyCtrl;

    void Awake()
    {
        // A child that is not found leaves its field null, which the Visible setters tolerate.
        bodyCtrl = NGUITools.FindChildComponent<PlayerAvatarBodyCtrl>(gameObject, "BodyPanel");
        btnWish = NGUITools.FindChild(gameObject, "CtrlInfo/MakeWishButton");
        btnPresent = NGUITools.FindChild(gameObject, "CtrlInfo/SendPresentButton");
        btnAddFriend = NGUITools.FindChild(gameObject, "CtrlInfo/AddButton");
        btnBuyAll = NGUITools.FindChild(gameObject, "CtrlInfo/BuyAllButton");
        btnWhipsper = NGUITools.FindChild(gameObject, "CtrlInfo/WhisperButton");
        btnInvite = NGUITools.FindChild(gameObject, "CtrlInfo/RecuitButton");
    }

    void Start()
    {
        // Registration here is paired with removal in OnDestroy, so the handlers stop firing once
        // the object is destroyed.
        EventMgr.Instance.RegisterEvent(EEventType.BecomeFrien, OnBecomeFriend);
        EventMgr.Instance.RegisterEvent(EEventType.Mall_MallsInfo, OnRecvMallInfoMsg);
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.BecomeFrien, OnBecomeFriend);
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MallsInfo, OnRecvMallInfoMsg);
    }

    void OnBecomeFriend(object param)
    {
        bool self = businessCardInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
        // Only the add-friend button is recomputed, using the CharId of the stored card.
        AddFriendVisible = !self && !FriendLogicMain.Instance.HaveThisFriend(CharId);
    }

    private UnityEngine.GameObject btnWish;
    private UnityEngine.GameObject btnPresent;
    private UnityEngine.GameObject btnAddFriend;
    private UnityEngine.GameObject btnWhipsper;
    private UnityEngine.GameObject btnBuyAll;
    private UnityEngine.GameObject btnInvite;

    void OnRecvMallInfoMsg(object param)
    {
        ZenmeTec.SCMallInfosMsg msg = (ZenmeTec.SCMallInfosMsg)param;
        // A null param returns without opening the menu.
        if (msg == null)
        {
            return;
        }

        ShoppingCart.Instance.OpenMenuWithOneKeyBuy(msg.Items);
    }
}
