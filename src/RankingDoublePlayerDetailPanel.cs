/*
 * Controls a two-player detail view in which each slot holds a character id, a pose id, a business
 * card, and its own labels and buttons. Callers set the CurrDetailCharId and pose values first.
 * BusinessCardInfo events then arrive, and ShowDetail routes each card to the slot whose id
 * matches. Only once both slots hold a card is the body controller refreshed with both avatars.
 * Buy requests arrive as Ranking_BuyAvatars events and query mall data through ShoppingCart, and
 * the later Mall_MallsInfo reply opens the one-key purchase menu.
 */
using UnityEngine;

/// <summary>
/// 双人详情控制器
/// </summary>

[AddComponentMenu("rrmusic/Ranking/RankingDoublePlayerDetailPanel")]
public class RankingDoublePlayerDetailPanel : MonoBehaviour 
{	
	/// <summary>
	/// Index 0 backs the "1" properties and index 1 backs the "2" properties.
	/// </summary>
	private long[] currDetailCharId = new long[2];
	public long CurrDetailCharId1 { get { return currDetailCharId[0]; } set { currDetailCharId[0] = value; } }
	public long CurrDetailCharId2 { get { return currDetailCharId[1]; } set { currDetailCharId[1] = value; } }

	private int[] currDetailPoseId = new int[2];
	public int CurrDetailPoseId1 { get { return currDetailPoseId[0]; } set { currDetailPoseId[0] = value; } }
	public int CurrDetailPoseId2 { get { return currDetailPoseId[1]; } set { currDetailPoseId[1] = value; } }

	private bool isSelf
	{
		get
		{
			long selfId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
			return CurrDetailCharId1 == selfId || CurrDetailCharId2 == selfId;
		}
	}

	public void ShowDetail(ZenmeTec.BusinessCardInfo info)
	{
        // Both checks run, so a card matching both ids fills both slots, and a card matching
        // neither is ignored.
        if (CurrDetailCharId1 == info.CharId)
        {
            SetDetaiInfo(0, info);
        }
        if (CurrDetailCharId2 == info.CharId)
        {
            SetDetaiInfo(1, info);
        }
	}

    private void SetDetaiInfo(int index, ZenmeTec.BusinessCardInfo info)
	{
        // A repeated card for the character already in this slot is ignored, so duplicate events
        // do not refill the labels or refresh the avatars again.
        if (null == info || (null != businessCardInfo[index] && businessCardInfo[index].CharId == info.CharId))
		{
			return;
		}

        businessCardInfo[index] = info;
		// This local isSelf checks only this card's owner against the local player, and isSex
		// checks whether the card's sex matches the local player's.
		bool isSelf = info.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
		bool isSex = info.Sex == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;

		if (null != txtName[index])
		{
			txtName[index].text = info.Name;
		}
		if (null != txtName[index])
		{
			txtName[index].color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(info.Sex);
		}
		if (null != txtName[index])
		{
			txtName[index].effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(info.Sex);
		}
		if (null != txtPopValue[index])
		{
			txtPopValue[index].text = info.PopularityTotal.ToString();
		}
		bool buyLine = false;
		// buyLine becomes true as soon as one worn avatar template is missing from the local
		// player's bag.
		if (null != info.AvatarList)
		{
			foreach (ZenmeTec.AvatarInfo ai in info.AvatarList)
			{
				if (null == Bag.Instance.GetAvatarFormAll(ai.TemplateId))
				{
					buyLine = true;
					break;
				}
			}
		}
		// The buy-all button appears only for another player of the same sex who wears at least
		// one avatar the local player lacks.
		buyLine = (!isSelf && isSex && buyLine);
		if (null != btnBuyAll[index])
		{
			btnBuyAll[index].SetActive(buyLine);
		}
		if (null != btnLike[index])
		{
			btnLike[index].SetActive(true);
		}
		if (null != btnBusinessCard[index])
		{
			btnBusinessCard[index].SetActive(true);
		}
		// The avatar refresh waits until both slots hold a card, so the first of the two cards
		// only fills labels; CanFly is turned off before the two-body refresh.
		if (null != bodyCtrl && null != businessCardInfo[0] && null != businessCardInfo[1])
		{
            bodyCtrl.CanFly = false;
            ZenmeTec.BusinessCardInfo info1 = businessCardInfo[0];
            ZenmeTec.BusinessCardInfo info2 = businessCardInfo[1];
            bodyCtrl.RefreshAvatar(
				info1.Sex, (int)info1.ModelId, (int)info1.SkinColor, info1.AvatarList, info1.Stature, info1.VipAvatarList, info1.CharId, currDetailPoseId[0],
				info2.Sex, (int)info2.ModelId, (int)info2.SkinColor, info2.AvatarList, info2.Stature, info2.VipAvatarList, info2.CharId, currDetailPoseId[1]);
		}
	}

	void Awake()
	{
        bodyCtrl = NGUITools.FindChildComponent<PlayerAvatarBodyDoubleCtrl>(gameObject, "BodyPanel");
        // Children are found by the suffixes "1" and "2", so slot 0 uses Params1, BuyButton1,
        // LikeButton1 and CardButton1.
        for (int i = 0; i < 2; i++)
        {
            string postfix = (i + 1).ToString();
            txtName[i] = NGUITools.FindChildComponent<UILabel>(gameObject, "Params" + postfix + "/Name");
            txtPopValue[i] = NGUITools.FindChildComponent<UILabel>(gameObject, "Params" + postfix + "/PopVal");
            btnBuyAll[i] = NGUITools.FindChild(gameObject, "BuyButton" + postfix);
            btnLike[i] = NGUITools.FindChild(gameObject, "LikeButton" + postfix);
            btnBusinessCard[i] = NGUITools.FindChild(gameObject, "CardButton" + postfix);
        }
		btnChanllenge = NGUITools.FindChild(gameObject, "ChallengeButton");
	}

	void Start()
	{
		// Registered in Start and removed in OnDestroy, so these handlers only run while the panel
		// exists.
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, OnShowRankingSinglePlayerDetail);
		EventMgr.Instance.RegisterEvent(EEventType.Ranking_BuyAvatars, OnBuyAvatars);
		EventMgr.Instance.RegisterEvent(EEventType.Mall_MallsInfo, OnRecvMallInfoMsg);
	}

	void OnDestroy()
	{
        businessCardInfo = null;

		EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo, OnShowRankingSinglePlayerDetail);
		
		EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_BuyAvatars, OnBuyAvatars);
		EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MallsInfo, OnRecvMallInfoMsg);
	}

	/// <summary>
	/// 处理显示排行榜玩家资料消息
	/// </summary>
	/// <param name="param"></param>
	private void OnShowRankingSinglePlayerDetail(object param)
	{
		// The payload must be a BusinessCardInfo, or this cast throws.
		ZenmeTec.BusinessCardInfo info = (ZenmeTec.BusinessCardInfo)param;
		ShowDetail(info);
	}

	/// <summary>
	/// 处理Buy按钮事件
	/// </summary>
	private void OnBuyAvatars(object param)
	{
		int index = (int)param;
		// Slot number 1 selects card 0, and any other number selects card 1.
		ZenmeTec.BusinessCardInfo info = index == 1 ? businessCardInfo[0] : businessCardInfo[1];
		if (null != info && null != info.AvatarList && info.AvatarList.Count > 0)
		{
			// A card owner of a different sex gets a one-second tip, and the mall query is
			// skipped.
			if (info.Sex != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex)
			{
				MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DIFF_SEX_NOT_BUY, 1.0f);
				return;
			}
            // The answer comes back later as a Mall_MallsInfo event, which OnRecvMallInfoMsg
            // handles.
            ShoppingCart.Instance.QueryAvatarMallInfos(info.AvatarList);
		}
	}

	/// <summary>
	/// 当收到购物车信息回复
	/// </summary>
	/// <param name="param"></param>
	private void OnRecvMallInfoMsg(object param)
	{
		ZenmeTec.SCMallInfosMsg msg = (ZenmeTec.SCMallInfosMsg)param;
		// A null reply is ignored; otherwise its items go straight to the one-key buy menu.
		if (null == msg) return;
		ShoppingCart.Instance.OpenMenuWithOneKeyBuy(msg.Items);
	}

    private GameObject btnChanllenge;

    // Avatar
	private PlayerAvatarBodyDoubleCtrl bodyCtrl;

    // 玩家
	private ZenmeTec.BusinessCardInfo[] businessCardInfo = new ZenmeTec.BusinessCardInfo[2]; // 名片信息
	private UILabel[] txtName = new UILabel[2];				// 昵称
	private UILabel[] txtPopValue = new UILabel[2];			// 玩家人气
	private GameObject[] btnBuyAll = new GameObject[2];		// 购买整套
	private GameObject[] btnLike = new GameObject[2];		// 点赞
	private GameObject[] btnBusinessCard = new GameObject[2];	// 名片
}
