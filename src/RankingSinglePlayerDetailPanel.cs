/*
 * Shows a ranked player's details: the name with sex-based colors, total popularity, the avatar
 * body, and which action buttons appear. Callers set CurrDetailCharId first; BusinessCardInfo
 * events for other ids are ignored, and a matching one is stored for later handlers. Becoming
 * friends re-evaluates the add-friend button. A Ranking_BuyAvatars event checks the stored avatars
 * and sex before asking the shopping cart for mall info, and the Mall_MallsInfo reply opens
 * one-key buy. Awake finds child widgets by path; Start registers the four events, which OnDestroy
 * removes.
 */
using UnityEngine;
using ZenmeTec;

// 排行榜_简略排行榜
[AddComponentMenu("rrmusic/Ranking/RankingSinglePlayerDetailPanel")]
public class RankingSinglePlayerDetailPanel : MonoBehaviour
{
	// 弹出详情
	private long currDetailCharId = 0;
	public long CurrDetailCharId { get { return currDetailCharId; } set { currDetailCharId = value; } }

    private BusinessCardInfo businessCardInfo;
    /// <summary>
    /// Null until a matching BusinessCardInfo arrives; OnBecomeFriend and OnBuyAvatars return early
    /// while it is null.
    /// </summary>
    public BusinessCardInfo CurrBusinessCardInfo { get { return businessCardInfo; } }

	// Labels
	private UILabel txtName;
	private UILabel txtPopValue;

	// object
	private GameObject btnAddFriend;
	private GameObject btnBuyAll;
	private GameObject btnLike;
	private GameObject btnBusinessCard;
    private GameObject btnChanllenge;

	// body
	private PlayerAvatarBodyCtrl bodyCtrl;

    /// <summary>
    /// Compares the selected id, not the stored card, with the controlled player's CharId.
    /// </summary>
    private bool isSelf { get { return currDetailCharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId; } }
	// public function
	public void ShowDetail(BusinessCardInfo info)
	{
        // Ignores card replies for any player other than the selected one; a null info throws
        // here.
        if (CurrDetailCharId != info.CharId) return;
        businessCardInfo = info;
        bool isSelf = (businessCardInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);
        bool isSameSex = (info.Sex == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex);

        if (txtName)
        {
            txtName.text = businessCardInfo.Name;
            txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(businessCardInfo.Sex);
            txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(businessCardInfo.Sex);
        }
		if (txtPopValue)
		{
			txtPopValue.text = info.PopularityTotal + "";
		}
        // The add-friend button shows only for another player who is not yet a friend.
        bool reqAddFriend = !isSelf && !FriendLogicMain.Instance.HaveThisFriend(info.CharId);
		if (btnAddFriend && null != btnAddFriend) btnAddFriend.SetActive(reqAddFriend);
		if (btnBusinessCard) btnBusinessCard.SetActive(true);
        if (bodyCtrl)
        {
            bodyCtrl.RefreshAvatar(info.Sex, info.ModelId, info.SkinColor, info.AvatarList,
                info.Stature, info.VipAvatarList, info.CharId);
        }
    }

	void Awake()
	{
		// Children are found by fixed path names; missing ones stay null, and every later use of
		// the used widgets checks for that.
		bodyCtrl = NGUITools.FindChildComponent<PlayerAvatarBodyCtrl>(gameObject, "BodyPanel");

		txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Params/Name");
		if (txtName) txtName.text = string.Empty;

		txtPopValue = NGUITools.FindChildComponent<UILabel>(gameObject, "Params/PopVal");
		if (txtPopValue) txtPopValue.text = string.Empty;

		btnAddFriend = NGUITools.FindChild(gameObject, "AddButton");
		btnBuyAll = NGUITools.FindChild(gameObject, "BuyButton");
		btnLike = NGUITools.FindChild(gameObject, "LikeButton");
		btnBusinessCard = NGUITools.FindChild(gameObject, "CardButton");
        btnChanllenge = NGUITools.FindChild(gameObject, "ChallengeButton");
    }

	void Start()
	{
		EventMgr.Instance.RegisterEvent(EEventType.BecomeFrien, OnBecomeFriend);
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, OnShowRankingSinglePlayerDetail);
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_BuyAvatars, OnBuyAvatars);
        EventMgr.Instance.RegisterEvent(EEventType.Mall_MallsInfo, OnRecvMallInfoMsg);

        if (null != btnBuyAll)
        {
            ERankingType typeId = RankingsLogic.Instance.CurrRankingType;
            // The buy-all button shows only when the current ranking type is a day or week
            // ranking, decided once at Start.
            bool showBuy = (RankingsLogic.isDay(typeId) || RankingsLogic.isWeek(typeId));
            btnBuyAll.SetActive(showBuy);
        }
	}

	void OnDestroy()
	{
		CurrDetailCharId = 0;
        businessCardInfo = null;
        EventMgr.Instance.UnRegisterEvent(EEventType.BecomeFrien, OnBecomeFriend);
		EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo, OnShowRankingSinglePlayerDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_BuyAvatars, OnBuyAvatars);
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MallsInfo, OnRecvMallInfoMsg);
    }

	private void OnShowRankingSinglePlayerDetail(object param)
	{
        BusinessCardInfo info = (BusinessCardInfo)param;
        ShowDetail(info);
	}

	private void OnBecomeFriend(object param)
	{
        if (null == businessCardInfo) return;
        bool reqAddFriend = !isSelf && !FriendLogicMain.Instance.HaveThisFriend(businessCardInfo.CharId);
        if (btnAddFriend) btnAddFriend.SetActive(reqAddFriend);
    }

    private void OnBuyAvatars(object param)
    {
        // Nothing happens without a card or with an empty avatar list.
        if (null == businessCardInfo || null == businessCardInfo.AvatarList || businessCardInfo.AvatarList.Count <= 0)
        {
            return;
        }
        // Avatars of the other sex are refused with a DIFF_SEX_NOT_BUY tip.
        if (businessCardInfo.Sex != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DIFF_SEX_NOT_BUY, 1.0f);
            return;
        }
        // 查询是否已经购买过Avatars
        ShoppingCart.Instance.QueryAvatarMallInfos(businessCardInfo.AvatarList);
    }

    private void OnRecvMallInfoMsg(object param)
    {
        // The cast throws on another payload type, so the null check covers only a null payload.
        SCMallInfosMsg msg = (SCMallInfosMsg)param;
        if(null == msg) return;
        // Any Mall_MallsInfo event received while registered opens the menu, whether or not
        // OnBuyAvatars asked for it.
        ShoppingCart.Instance.OpenMenuWithOneKeyBuy(msg.Items);
    }
}
