/*
 * Drives one dancer character in the scene. It holds the player's profile, VIP rights and equipped
 * avatar slots, loads and releases animation clips, and builds the visible body from downloaded
 * assets. Login methods fill the profile and m_ShowAvatarEquip, then SetupPlayerAnimation empties
 * the Animation component and queues the base clips. Later Setup and Delete method pairs share
 * clips through a per-name reference count, so every load must be matched by a delete. Equipment
 * downloads fill m_DownloadEquips, and the rebuild is handed to the player controller only once
 * every slot has resolved. UpdateAspect merges body meshes into one skinned renderer, and
 * UpdateAttach parents separate attachments to bones. Update runs the animation queue, head and
 * name boards, collider, foot effect and attachment placement each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DancePlayer : MonoBehaviour
{
	private const int FACE_ANIM_BLINK = 0;
	private const int FACE_ANIM_GLORY = 1;
	private const int FACE_ANIM_SAD = 2;
	private const int FACE_ANIM_LAUGH = 3;
	private const int FACE_ANIM_ENTER_LAUGH = 4;
	private const int FACE_ANIM_RELOADING = 5;
	private const int MAX_FACE_ANIMATION = 6;

	/// <summary>
	/// Static, so every DancePlayer shares one camera reference, and each instance's Start
	/// overwrites it with the same lookup result.
	/// </summary>
	private static Camera m_MainCamera;
	private CameraAnimControl m_CameraAnimControl;
	private string m_szPlayerName;
	private long m_iCharId;
	private short m_iModelId;
	/// <summary>
	/// Height offset already added into transform.localPosition.y. ModelHigh and FlyHeight each
	/// subtract their old value before adding the new one, so the two offsets stack without
	/// drifting.
	/// </summary>
	private float m_fModelHigh;
	private float m_fFlyHeight;
	/// <summary>
	/// 0 means normal input and 1 means the last input failed. ToNextBeat ignores beats while this
	/// is non-zero, and only InputSuccess or ClearPlayerData set it back to 0.
	/// </summary>
	private int m_iInputState;
	private ClientDataLoader m_ClientLoader;
	private UISprite m_HeadSprite;
	private Transform m_HeadSpriteTransform;
	private GUIText m_NameBoard;
	private Transform m_NameBoardTransform;
	private Transform m_Collider;
	private int m_nInviteRoomIndex;
	private bool m_bInviteRoomLeader;
	private bool m_bIsMyFriend;
	private ELayer m_eLayer;
	private ModelColorRender m_ModelColorRender;
	private Vector3 m_NameViewPort;
	/// <summary>
	/// Index of the nude skeleton now in use. TryReplaceNewBone compares against it so the same
	/// skeleton is never rebuilt twice.
	/// </summary>
	private int m_CurBoneIndex;
	private bool m_bIsRobot;
	private bool m_bCanFlyUp;
	private GameObject m_PlayerMeshObj;
	private UnityEngine.Animation m_PlayerAnimation;
	private SkinnedMeshRenderer m_PlayerSkinMesh;
	/// <summary>
	/// One entry per EAvatarParts slot, each created in Awake. SetShowAvatar writes into the
	/// existing entry, so Awake must run before any login method fills the slots.
	/// </summary>
	private AvatarEquip[] m_ShowAvatarEquip = new AvatarEquip[(int)EAvatarParts.Total];
	private Transform m_RootBoneEffect;
	private Transform m_RootBone;
	private Transform m_HeadBone;
	private Transform[] m_BoneTransHead;
	private Transform[] m_BoneTransChest;
	private Transform[] m_BoneTransShoulder;
	private Transform[] m_BoneTransLegLength;
	private Transform[] m_BoneTransLegThick;
	private Transform[] m_BoneTransArm;
	private Transform[] m_BoneTransWaist;
	private Transform[] m_BoneTransHip;
	private Transform m_VipHandEffLeft;
	private Transform m_VipHandEffRight;
	private Vector3 m_ScaleHead;
	private bool m_bSelect;
	/// <summary>
	/// Material colors saved when ShowSelect turns the tint on, restored index by index when it
	/// turns off.
	/// </summary>
	private Color[] m_MaterialColor;
	/// <summary>
	/// Maps each requested dance id (iDataId) to the id that was actually loaded (iActualId). When
	/// the requested clip is not on disk, iActualId is the data loader's default dance for it.
	/// </summary>
	private List<DanceAnimInfo> m_listDanceAnim = new List<DanceAnimInfo>();
	/// <summary>
	/// Queue of clips to play after the current one. PlayNextAnimation pops the head when the
	/// current clip is close to ending, and while the queue is non-empty UpdateAnimation skips its
	/// state machine.
	/// </summary>
	private List<AnimPlayInfo> m_listPlayAnims = new List<AnimPlayInfo>();
	/// <summary>
	/// Reference count per clip name. IsAnimationLoaded adds or increments an entry, and
	/// DelLoadedAnimation decrements and reports when the count drops to zero so the clip can
	/// really be removed.
	/// </summary>
	private List<PlayerLoadedAnim> m_listLoadedAnims = new List<PlayerLoadedAnim>();
	private ActionGroup m_BeginShowGroup;
	/// <summary>
	/// Up to two ending dance ids. They start at -1, and SetupPlayerDanceAnimation resets them to 0
	/// before copying listed ids, where 0 means no ending clip to LoadAllDanceAnim.
	/// </summary>
	private int[] m_iEndingDanceAnim = new int[] { -1, -1 };
	private float[] m_fEndingDancePerTime = new float[2];
	private EAnimPlayState m_eAnimState = EAnimPlayState.ANIM_STATE_IDLE;
	private float AnimationIncrement = 0.003f;
	/// <summary>
	/// Set once by SetupPlayerAnimation, so the clip wipe and base clip load happen at most once
	/// per instance.
	/// </summary>
	private bool m_bAnimLoaded;
	/// <summary>
	/// Ids DeletePlayerAnim refuses to delete. SetupBaseAni adds to it, and DeleteBaseAni must
	/// clear it before its own deletes can go through.
	/// </summary>
	private List<int> listBaseAnimId = new List<int>();
	private PlayerAspect[] m_PlayerAspects;
	/// <summary>
	/// Fourteen download slots, created lazily by InitDownloadEquips. RequireDownloadEquips and
	/// EquipDownloadCallback index them 0 to 13 as avatar parts.
	/// </summary>
	private DownloadEquips[] m_DownloadEquips = new DownloadEquips[14];
	/// <summary>
	/// Pending attachment downloads, looked up by avatar id in ExistsDownloadingAttach and
	/// AttachDownloadCallback; an entry is removed when its last file arrives.
	/// </summary>
	private List<DownloadEquips> m_DownloadAttachs = new List<DownloadEquips>();
	private bool m_InitedDownEquip;
	/// <summary>
	/// Number of files requested by the latest RequireDownloadEquips call; EquipDownloadCallback
	/// divides the finished count by it for progress.
	/// </summary>
	private int m_iTotalDownEquipCount;
	private int m_iCurDownEquipCount;
	/// <summary>
	/// False only while EquipDownloadCallback is inside ChangePlayerAllAspect, and exposed through
	/// CanCheckEquipDownload.
	/// </summary>
	private bool m_CanCheckEquipDownload = true;
	private byte m_Sex;
	private string m_headIconId;
	private short m_sLevel;
	private int m_iExp;
	private int m_iCup;
	private long m_iPopularity;
	private int m_nPopularityLev;
	private int m_iGlamour;
	private int m_nRiches;
	private ZenmeTec.Constellation m_eConstellation;
	private ZenmeTec.LuckDay m_eLuckDay;
	private byte m_byStatureStage;
	/// <summary>
	/// Download progress writes only the range 0 to 0.5 here; see EquipDownloadCallback.
	/// </summary>
	private float m_fLoadAssetProgress;
	private int m_VipExpireTime;
	private int m_iVipLivenessLvl;
	private int m_iVipLivenessExp;
	private int m_nVipDiamond;
	private ZenmeTec.VipRight m_vipRight;
	/// <summary>
	/// VIP decal ids by style byte, taken from login data. GetVipDecal returns 0 and SetVipDecal
	/// does nothing while this is null.
	/// </summary>
	private Dictionary<byte, int> m_dicVipDecal;
	private int m_iVipLvl;
	private int m_iTotalRecharge;
	private string m_strScoreBindMail;
	private int m_FriendType;
	private Color m_SkinColor;
	private short m_sTagID;
	private string m_szGuildName = string.Empty;
	private long m_nGuildId;
	/// <summary>
	/// Returned by GetHeadEffectPos; InitPlayerAspect sets its y from the ini key with a 0.15
	/// default.
	/// </summary>
	private Vector3 m_vHeadEffOffset = Vector3.zero;
	/// <summary>
	/// Clone made in InitPlayerAspect. UpdateFootEffect keeps it under the root bone each frame,
	/// and it parents the shadow and foot effects.
	/// </summary>
	private GameObject m_objFootEffect;
	private GameObject m_objShadow;
	private bool m_bUpdateShadow;
	/// <summary>
	/// Effect ids handed to EffectTools; DestoryFootEffect deletes each one that is non-zero, so 0
	/// means none.
	/// </summary>
	private int m_iAllComboEffUniqueId;
	private int m_iAllPerfectEffUniqueId;
	private GameObject m_objMissEff;

	/// <summary>
	/// One shared instance for all players. GetDecalColorInfo resets and returns it, so a later
	/// call overwrites what an earlier caller received.
	/// </summary>
	private static DecalColorInfo s_DecalColor = new DecalColorInfo();

	public bool IsRobot
	{
		get
		{
			return m_bIsRobot;
		}
		set
		{
			m_bIsRobot = value;
		}
	}

	/// <summary>
	/// Turning flight off drops FlyHeight to 0 and, if clip 106 is active, switches to the 7-then-8
	/// idle. Turning it on only raises the player and plays 106 when PlayerCanFly is true.
	/// </summary>
	public bool CanFlyUp
	{
		get
		{
			return m_bCanFlyUp;
		}
		set
		{
			// Stored first because PlayerCanFly below reads CanFlyUp.
			m_bCanFlyUp = value;

			if (!m_bCanFlyUp) {
				FlyHeight = 0f;
				if (IsPlayingAnim(106))
					PlayNormalIdle();
			} else if (PlayerCanFly()) {
				FlyHeight = m_ClientLoader.GetWingFlyHeight();
				PlayAnimation(106, GetCrossFadeTime());
			}
		}
	}

	public Vector3 NameViewPort
	{
		get
		{
			return m_NameViewPort;
		}
	}

	public ELayer PlayerLayer
	{
		get
		{
			return m_eLayer;
		}
		// Moves this object and the mesh object to the named layer, then pushes the layer to every
		// attachment and particle through UpdateLayer.
		set
		{
			m_eLayer = value;
			gameObject.layer = LayerMask.NameToLayer(GetLayerName(m_eLayer));

			if (null != m_PlayerMeshObj)
				m_PlayerMeshObj.layer = gameObject.layer;

			UpdateLayer();
		}
	}

	/// <summary>
	/// Does nothing until InitPlayerAspect has created m_PlayerAspects; null slots are skipped.
	/// </summary>
	private void UpdateLayer()
	{
		if (null == m_PlayerAspects)
			return;

		for (int i = 0; i < m_PlayerAspects.Length; ++i) {
			PlayerAspect PLAspect = m_PlayerAspects[i];
			if (null == PLAspect)
				continue;

			PLAspect.ChangeLayerParticles(m_eLayer);
			PLAspect.ChangeLayerAttach(m_eLayer);
		}
	}

	/// <summary>
	/// Maps the layer enum to the scene layer name. Any other value gives an empty string, which
	/// ChangeLayerAttach and ChangeLayerParticles treat as "leave unchanged".
	/// </summary>
	public static string GetLayerName(ELayer eLayer)
	{
		string result = string.Empty;

		switch (eLayer) {
			case ELayer.Default:
				result = "Default";
				break;
			case ELayer.UI2D:
				result = "UI2DLayer";
				break;
			case ELayer.UI3D:
				result = "UI3DLayer";
				break;
		}

		return result;
	}

	public UnityEngine.Animation PlayerAnimation
	{
		get
		{
			return m_PlayerAnimation;
		}
		set
		{
			m_PlayerAnimation = value;
		}
	}

	public GameObject PlayerMeshObj
	{
		get
		{
			return m_PlayerMeshObj;
		}
		set
		{
			m_PlayerMeshObj = value;
		}
	}

	public int CurBoneIndex
	{
		get
		{
			return m_CurBoneIndex;
		}
		set
		{
			m_CurBoneIndex = value;
		}
	}

	public bool IsMyFriend
	{
		get
		{
			return m_bIsMyFriend;
		}
		set
		{
			m_bIsMyFriend = value;
		}
	}

	public bool InviteRoomLeader
	{
		get
		{
			return m_bInviteRoomLeader;
		}
		set
		{
			m_bInviteRoomLeader = value;
		}
	}

	public int InviteRoomIndex
	{
		get
		{
			return m_nInviteRoomIndex;
		}
		set
		{
			m_nInviteRoomIndex = value;
		}
	}

	/// <summary>
	/// Local position, relative to the parent transform, not world position.
	/// </summary>
	public Vector3 PlayerPos
	{
		get
		{
			if (null != gameObject) {
				return gameObject.transform.localPosition;
			}

			return Vector3.zero;
		}
		set
		{
			if (null != gameObject) {
				gameObject.transform.localPosition = value;
			}
		}
	}

	/// <summary>
	/// Fills every avatar slot so SetShowAvatar, GetShowAvatar and GetShowAvatarInfoList can index
	/// without null checks.
	/// </summary>
	void Awake()
	{
		for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
			m_ShowAvatarEquip[i] = new AvatarEquip();
		}
	}

	/// <summary>
	/// Looks objects up by absolute scene path. If one is missing the field stays null, and
	/// UpdateHeadBoard then skips the name board.
	/// </summary>
	void Start()
	{
		// Base scale of the head result sprite. SetHeadInputResult resets to this and tweens to
		// 1.5 times it.
		m_ScaleHead = new Vector3(0.388f, 0.12f, 1.0f);

		GameObject objMainCamera = GameObject.Find("/MainCamera");
		if (null != objMainCamera) {
			m_MainCamera = objMainCamera.GetComponent<Camera>();
			if (null != m_MainCamera) {
				m_CameraAnimControl = m_MainCamera.GetComponent<CameraAnimControl>();
			}
		}

		GameObject objModelColorCamera = GameObject.Find("/CommonScript/ModelColorCamera");
		if (null != objModelColorCamera) {
			m_ModelColorRender = objModelColorCamera.GetComponent<ModelColorRender>();
		}
	}

	/// <summary>
	/// Runs every frame in this order. Each step returns early when the objects it needs
	/// (animation, root bone, collider, foot effect, aspects) are missing.
	/// </summary>
	void Update()
	{
		UpdateAnimation();
		UpdateHeadBoard();
		UpdateCollider();
		UpdateFootEffect();
		UpdateSpecialAttach();
	}

	public string PlayerName
	{
		get
		{
			return m_szPlayerName;
		}
		set
		{
			// The name board transform is cached again here so UpdateHeadBoard can move it.
			m_szPlayerName = value;
			if (null != m_NameBoard) {
				m_NameBoard.text = value;
				m_NameBoardTransform = m_NameBoard.gameObject.transform;
			}
		}
	}

	public UISprite HeadSprite
	{
		get
		{
			return m_HeadSprite;
		}
		set
		{
			// Caches the sprite's transform only when the sprite and its object exist, so
			// UpdateHeadBoard can move it.
			m_HeadSprite = value;
			if (null != m_HeadSprite && null != m_HeadSprite.gameObject) {
				m_HeadSpriteTransform = m_HeadSprite.gameObject.transform;
			}
		}
	}

	public Transform RootBone
	{
		get
		{
			return m_RootBone;
		}
	}

	public Transform HeadBone
	{
		get
		{
			return m_HeadBone;
		}
	}

	public long CharId
	{
		get
		{
			return m_iCharId;
		}
		set
		{
			m_iCharId = value;
		}
	}

	public short ModelId
	{
		get
		{
			return m_iModelId;
		}
		set
		{
			m_iModelId = value;
		}
	}

	public float ModelHigh
	{
		get
		{
			return m_fModelHigh;
		}
		// Example: y is 2.00 with an old height of 0.03, and setting 0.05 gives 2.00 - 0.03 + 0.05
		// = 2.02, so repeated sets never accumulate.
		set
		{
			Vector3 newPos = transform.localPosition;
			newPos.y -= m_fModelHigh;
			m_fModelHigh = value;
			newPos.y += m_fModelHigh;

			transform.localPosition = newPos;
		}
	}

	public float FlyHeight
	{
		get
		{
			return m_fFlyHeight;
		}
		// Same subtract-then-add scheme as ModelHigh, so FlyHeight can be set and reset
		// independently of the model height.
		set
		{
			Vector3 newPos = transform.localPosition;
			newPos.y -= m_fFlyHeight;
			m_fFlyHeight = value;
			newPos.y += m_fFlyHeight;

			transform.localPosition = newPos;
		}
	}

	/// <summary>
	/// Example: ModelHigh 0.02 and FlyHeight 0.5 for PlayerSex 0 give 0.02 + 0.5 + 0.15 = 0.67; any
	/// other sex gives 0.52.
	/// </summary>
	public float TotalHightOffset
	{
		get
		{
			float fHigh = ModelHigh + FlyHeight;
			if (PlayerSex == 0)
				fHigh += 0.15f;
			return fHigh;
		}
	}

	/// <summary>
	/// Must run before anything that uses m_ClientLoader, such as PlayAnimation, GetAnimName or
	/// GetBaseAvatar lookups; most of those dereference the loader without a null check.
	/// </summary>
	public void InitPlayer()
	{
		GameObject Obj = GameObject.Find("/CommonScript/GameLogic");
		if (null != Obj) {
			m_ClientLoader = Obj.GetComponent<ClientDataLoader>();
		}
	}

	/// <summary>
	/// Puts input back to success and the animation state machine back to idle before a new login
	/// fills the player.
	/// </summary>
	void ClearPlayerData()
	{
		m_iInputState = 0;
		m_eAnimState = EAnimPlayState.ANIM_STATE_IDLE;
	}

	//player飞入room时
	public void PlayerLogin(ZenmeTec.SCUserInfoMsg Msg, bool bAgainLogin)
	{
		// Order matters: PlayerSex is set before SetupPlayerAnimation, because GetAnimTabType
		// reads it to pick which clip table to load from.
		ClearPlayerData();

		PlayerSex = Msg.Sex;
		CharId = Msg.CharId;
		PlayerName = Msg.Name;
		HeadIconId = Msg.HeadIconId;
		ModelId = Msg.ModelId;
		Score = Msg.Point;
		Constellation = Msg.Constellation;

		// Writes the constellation into the controlled player's card, whichever player this login
		// is for.
		GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo.ConstellationId = (byte)Msg.Constellation;

		LuckDay = Msg.LuckDay;
		Level = Msg.Level;
		Exp = Msg.Exp;
		Cup = Msg.Cup;
		StatureStage = Msg.Stature;
		Popularity = Msg.PopularityTotal;
		ChatPopularityLev = Msg.PopularityLevel;
		VipDiamond = Msg.VipDiamond;
		VIPRight = Msg.VipRight;
		VipLivenessLvl = Msg.ActiveLevel;
		VipLivenessExp = Msg.ActiveVal;
		FriendType = Msg.FriendType;
		m_dicVipDecal = Msg.VipDecalIds;
		VipLvl = Msg.VipLevel;
		TotalRecharge = Msg.TotalRecharge;

		TagID = Msg.TagId;
		GuildName = Msg.GuildName;
		GuildId = Msg.GuildId;
		SkinColor = GetSkinColorFromInt(Msg.SkinColor);
		ScoreBindMail = Msg.BindEmail;

		// Offline play zeroes every currency and the score. Online takes them from the message,
		// which sets Score a second time after the assignment above.
		if (OfflinePlay.Offline) {
			Bag.Instance.BindDiamond = 0;
			Bag.Instance.NoPointDiamond = 0;
			Bag.Instance.Diamond = 0;
			Bag.Instance.Gold = 0;
			Score = 0;
		} else {
			Bag.Instance.NoPointDiamond = Msg.NonPointIb;
			Bag.Instance.BindDiamond = Msg.FreeIb;
			Bag.Instance.Diamond = Msg.RechargeIb;
			Bag.Instance.Gold = Msg.Coupon;
			Score = Msg.Point;
		}

		// Fired after all four balances are written, so listeners see a consistent set.
		EventMgr.Instance.FireEvent(EEventType.UpdateMoney, null);

		// For each slot the bag item is written first and, with the wardrobe right, a VIP avatar
		// with a positive id overwrites it.
		for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
			AvatarItem item = Bag.Instance.GetPlayerEquip((EAvatarParts)i);
			if (item != null)
			{
				SetShowAvatar((EAvatarParts)i, item.ItemTableID, item.m_DiyData);
			}

			if (IsDiamondMemberRight(EDiamondMemberRight.Wardrobe))
			{
				AvatarEquip equip = Bag.Instance.GetVipAvatarByPart((EAvatarParts)i);
				if (null != equip && equip.nAvatarID > 0)
				{
					SetShowAvatar((EAvatarParts)i, equip.nAvatarID, equip.m_DiyData);
				}
			}
		}

		// A repeat login skips SetupPlayerAnimation, which would also return early once
		// m_bAnimLoaded is set.
		if (!bAgainLogin)
			SetupPlayerAnimation(true);

		Bag.Instance.InitDefaultEquip();

		VMIPMgr.Instance.InitLivenessTickTask();
		ChatContactInfoMgr.Instance.LoadAllContactInfo();
		FriendLogicMain.Instance.TryVoiceMsgCache();
		CloseFriendLogicMain.Instance.QueryCloseFriend();

		LoverLogicMain.Instance.QueryLover();
	}

	//changeavatar回来后
	public void ShopPlayerLogin(byte bSex, short nModeID, Color _skinColor, AvatarEquip[] Equips)
	{
		CharId = 0;
		PlayerName = string.Empty;
		PlayerSex = bSex;
		ModelId = nModeID;
		SkinColor = _skinColor;

		if (null != Equips) {
			for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
				if (null != Equips[i]) {
					SetShowAvatar((EAvatarParts)i, Equips[i].nAvatarID, Equips[i].m_DiyData);
				} else {
					SetShowAvatar((EAvatarParts)i, 0, null);
				}
			}
		}

		SetupPlayerAnimation(false);
	}

	//init加载玩家
	public void TempPlayerLogin(byte bSex, short nModeID, Color _skinColor, AvatarEquip[] Equips)
	{
		CharId = 0;
		PlayerName = string.Empty;
		PlayerSex = bSex;
		ModelId = nModeID;
		SkinColor = _skinColor;
		if (null != Equips)
		{
			for (int i = 0; i < (int)EAvatarParts.Total; ++i)
			{
				if (null != Equips[i])
				{
					SetShowAvatar((EAvatarParts)i, Equips[i].nAvatarID, Equips[i].m_DiyData);
				}
				else
				{
					SetShowAvatar((EAvatarParts)i, 0, null);
				}
			}
		}
		SetupPlayerAnimation(false);
	}

	//bRobot为true时，说明是房间中的NPC机器人
	//bRobot为false时，说明是房间中的其他真人玩家
	public void OtherPlayerLogin(ZenmeTec.PartnerInfo Info, bool bRobot, int nSoloListID, ActionGroup BeginShowGroup)
	{
		ClearPlayerData();

		CharId = Info.CharId;
		PlayerName = Info.Name;
		PlayerSex = Info.Sex;
		ModelId = Info.ModelId;
		HeadIconId = Info.HeadIconId;
		StatureStage = Info.Stature;
		SkinColor = GetSkinColorFromInt(Info.SkinColor);

		// VIP decals, level and tag are only updated when base info is present; otherwise the
		// earlier values stay.
		if (null != Info.PlayerBaseInfo) {
			m_dicVipDecal = Info.PlayerBaseInfo.VipDecalIds;
			VipLvl = Info.PlayerBaseInfo.VipLevel;
			TagID = Info.PlayerBaseInfo.TagId;
		}

		if (null == Info.AvatarInfos) {
			// The default model array is read for every slot index, so it is expected to hold
			// EAvatarParts.Total entries.
			AvatarEquip[] DefaultEquip = OfflinePlay.GetDefaultModel(Info.Sex, Info.ModelId, bRobot);
			for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
				SetShowAvatar((EAvatarParts)i, DefaultEquip[i].nAvatarID, DefaultEquip[i].m_DiyData);
			}
		} else {
			// Null entries and templates unknown to the data loader are skipped, leaving that slot
			// unchanged.
			for (int i = 0; i < Info.AvatarInfos.Count; ++i) {
				if (null == Info.AvatarInfos[i])
					continue;

				BaseAvatar Avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(Info.AvatarInfos[i].TemplateId);
				if (null == Avatar)
					continue;

				SetShowAvatar(Avatar.ePart, Info.AvatarInfos[i].TemplateId, Info.AvatarInfos[i].DiyAreas);
			}

			if (null != Info.VipAvatarList) {
				for (int i = 0; i < Info.VipAvatarList.Count; ++i) {
					if (null == Info.VipAvatarList[i])
						continue;

					BaseAvatar Avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(Info.VipAvatarList[i].TemplateId);
					if (null == Avatar)
						continue;

					SetShowAvatar(Avatar.ePart, Info.VipAvatarList[i].TemplateId, Info.VipAvatarList[i].DiyAreas);
				}
			}
		}

		SetupPlayerAnimation(false);
	}

	/// <summary>
	/// Fills a player shown in a room list. Unlike OtherPlayerLogin it does not call
	/// ClearPlayerData, so input and animation state carry over.
	/// </summary>
	public void RoomPlayerLogin(ZenmeTec.RoomMemberInfo MemInfo)
	{
		CharId = MemInfo.CharId;
		PlayerSex = MemInfo.Sex;
		ModelId = MemInfo.ModelId;
		PlayerName = MemInfo.Name;
		HeadIconId = MemInfo.HeadIconId;
		if (null != MemInfo.PlayerBaseInfo) {
			GuildName = MemInfo.PlayerBaseInfo.GuildName;
			GuildId = MemInfo.PlayerBaseInfo.GuildId;
		}

		// Relation value 1 is the only one treated as a friend.
		IsMyFriend = (MemInfo.Relation == 1);
		StatureStage = MemInfo.Stature;

		SkinColor = GetSkinColorFromInt(MemInfo.SkinColor);
		if (MemInfo.PlayerBaseInfo != null) {
			m_dicVipDecal = MemInfo.PlayerBaseInfo.VipDecalIds;
			VipLvl = MemInfo.PlayerBaseInfo.VipLevel;
			TagID = MemInfo.PlayerBaseInfo.TagId;
		}

		if (null == MemInfo.AvatarInfos) {
			AvatarEquip[] DefaultEquip = OfflinePlay.GetDefaultModel(MemInfo.Sex, MemInfo.ModelId, false);
			for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
				SetShowAvatar((EAvatarParts)i, DefaultEquip[i].nAvatarID, DefaultEquip[i].m_DiyData);
			}
		} else {
			for (int i = 0; i < MemInfo.AvatarInfos.Count; ++i) {
				if (null == MemInfo.AvatarInfos[i])
					continue;

				BaseAvatar Avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(MemInfo.AvatarInfos[i].TemplateId);
				if (null == Avatar)
					continue;

				SetShowAvatar(Avatar.ePart, MemInfo.AvatarInfos[i].TemplateId, MemInfo.AvatarInfos[i].DiyAreas);
			}

			if (null != MemInfo.VipAvatarList) {
				for (int i = 0; i < MemInfo.VipAvatarList.Count; ++i) {
					if (null == MemInfo.VipAvatarList[i])
						continue;

					BaseAvatar Avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(MemInfo.VipAvatarList[i].TemplateId);
					if (null == Avatar)
						continue;

					SetShowAvatar(Avatar.ePart, MemInfo.VipAvatarList[i].TemplateId, MemInfo.VipAvatarList[i].DiyAreas);
				}
			}
		}

		SetupPlayerAnimation(false);
	}

	public bool IsOnFailState()
	{
		return 1 == m_iInputState;
	}

	/// <summary>
	/// Always records the failure. The fail reaction (clip 15 in the free state) plays only if the
	/// player was dancing to the beat, and UpdateAnimation returns to idle 16 when that clip nears
	/// its end.
	/// </summary>
	public void InputFail()
	{
		m_iInputState = 1;

		if (EAnimPlayState.ANIM_STATE_BEAT != m_eAnimState)
			return;

		PlayAnimFreeState(15);
	}

	public void InputSuccess()
	{
		m_iInputState = 0;
	}

	/// <summary>
	/// Plays the current move stretched to fill the beat. Blend times arrive in milliseconds and
	/// are clamped at 0. The current blend is capped by GetCrossFadeTime and the next by
	/// CROSS_FADE_TIME. Example: beat 0.5 s and next blend 200 ms, with the cap not below 0.2, give
	/// 0.5 + 0.2 + 0.05 = 0.75 s, so a 1.5 s clip plays at speed 2.
	/// </summary>
	public void ToNextBeat(int iPlayerIndex, float fBeatTime, int iCurAnimId, int iNextAnimId, int nCurDanceBlendingTime, int nNextDanceBlendingTime)
	{
		// While the failure flag is set, beats are dropped until InputSuccess clears it.
		if (m_iInputState != 0)
			return;

		m_eAnimState = EAnimPlayState.ANIM_STATE_BEAT;
		bool bCurNeedFusion = true;
		bool bNextNeedFusion = true;
		bool bCurCanCut = false;
		bool bNextCanCut = false;
		m_ClientLoader.GetAnimFusionCut(iCurAnimId, out bCurNeedFusion, out bCurCanCut);
		m_ClientLoader.GetAnimFusionCut(iNextAnimId, out bNextNeedFusion, out bNextCanCut);

		float fCurFusionTime = Mathf.Max(nCurDanceBlendingTime * 0.001f, 0);
		float fNextFusionTime = Mathf.Max(nNextDanceBlendingTime * 0.001f, 0);
		fCurFusionTime = Mathf.Min(fCurFusionTime, GetCrossFadeTime());
		fNextFusionTime = Mathf.Min(fNextFusionTime, CommonHeader.CROSS_FADE_TIME);

		float fPlayAnimTime = fBeatTime;
		if (bNextNeedFusion)
			fPlayAnimTime += fNextFusionTime + 0.05f;

		// A clip flagged as not needing fusion starts with a hard cut instead of a cross-fade.
		if (!bCurNeedFusion)
			fCurFusionTime = 0.0f;

		ANIM_TAB_TYPE eAnimType = GetAnimTabType();
		// In the two lovers modes the clip table follows the dancer's index instead of sex; see
		// GetAnimTabType(int).
		if (GlobalScriptInstanceMgr.Instance._MusicMain.DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC
			|| GlobalScriptInstanceMgr.Instance._MusicMain.DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)
			eAnimType = GetAnimTabType(iPlayerIndex);

		// Plays the id actually loaded for this dance move, which is the default dance when the
		// real one is still missing locally.
		PlayAnimation(fPlayAnimTime, GetActualDanceAnimId(iCurAnimId), fCurFusionTime, eAnimType);
	}

	/// <summary>
	/// Goes back to idle 16 and releases the dance clips. Only the controlled player, matched by
	/// CharId, loads the common room clips again.
	/// </summary>
	public void ExitDanceRoom()
	{
		m_eAnimState = EAnimPlayState.ANIM_STATE_IDLE;
		PlayAnimation(16, GetCrossFadeTime());

		DeletePlayerDanceAnimation();

		if (CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
			SetupPlayerCommonAnimation();
	}

	/// <summary>
	/// Light probes are enabled when bDynamic is false and disabled when it is true, for every
	/// skinned renderer under this object at call time.
	/// </summary>
	public void SetUseDynamicLight(bool bDynamic)
	{
		SkinnedMeshRenderer[] SkinMeshs = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
		for (int i = 0; i < SkinMeshs.Length; ++i) {
			SkinMeshs[i].useLightProbes = bDynamic ? false : true;
		}
	}

	public AvatarEquip[] ShowAvatars
	{
		get
		{
			return m_ShowAvatarEquip;
		}
	}

	//传入装备位置，获取该部位目前装备对象
	public AvatarEquip GetShowAvatar(EAvatarParts ePart)
	{
		return m_ShowAvatarEquip[(int)ePart];
	}

	/// <summary>
	/// Builds a server list from the bag's VIP avatars, skipping null entries and ids of 0 or
	/// below.
	/// </summary>
	public System.Collections.Generic.List<ZenmeTec.AvatarInfo> GetVipAvatarInfoList()
	{
		List<ZenmeTec.AvatarInfo> vipAvatarInfoList = new List<ZenmeTec.AvatarInfo>();
		foreach (AvatarEquip avatarEquip in Bag.Instance.VipAvatars)
		{
			if (null == avatarEquip)
				continue;

			if (avatarEquip.nAvatarID <= 0)
				continue;

			ZenmeTec.AvatarInfo vipAvatarInfo = new ZenmeTec.AvatarInfo();
			vipAvatarInfo.TemplateId = avatarEquip.nAvatarID;
			vipAvatarInfo.DiyAreas = avatarEquip.m_DiyData;
			vipAvatarInfoList.Add(vipAvatarInfo);
		}
		return vipAvatarInfoList;
	}


	//获得一个装备列表（供服务器使用）
	public System.Collections.Generic.List<ZenmeTec.AvatarInfo> GetShowAvatarInfoList()
	{
		List<ZenmeTec.AvatarInfo> ShowAvatarList = new List<ZenmeTec.AvatarInfo>();
		for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
			ZenmeTec.AvatarInfo AvatarInfo = new ZenmeTec.AvatarInfo(GetShowAvatar((EAvatarParts)i).nAvatarID);
			AvatarInfo.DiyAreas = GetShowAvatar((EAvatarParts)i).m_DiyData;
			ShowAvatarList.Add(AvatarInfo);
		}

		return ShowAvatarList;
	}

	/// <summary>
	/// Writes into the existing slot object, so references obtained through ShowAvatars or
	/// GetShowAvatar see the change.
	/// </summary>
	public void SetShowAvatar(EAvatarParts ePart, int nID, ZenmeTec.AvatarDiyArea DiyData)
	{
		m_ShowAvatarEquip[(int)ePart].nAvatarID = nID;
		m_ShowAvatarEquip[(int)ePart].m_DiyData = DiyData;
	}

	public void ClearShowAvatarEquip()
	{
		for (int i = 0; i < m_ShowAvatarEquip.Length; ++i) {
			if (null == m_ShowAvatarEquip[i])
				continue;

			m_ShowAvatarEquip[i].Clear();
		}
	}

	/// <summary>
	/// Finds bones and UI children by name anywhere under this object. TryReplaceNewBone calls it
	/// again after a skeleton swap to point every field at the new hierarchy.
	/// </summary>
	public void InitPlayerBones()
	{
		m_RootBone = FindChild("Bip01", gameObject.transform);
		m_HeadBone = FindChild("head", gameObject.transform);
		m_RootBoneEffect = FindChild("RootBoneEffect", gameObject.transform);
		m_Collider = FindChild("Collider", gameObject.transform);

		Transform HeadSpriteTransform = FindChild("PlayerHeadSprite", gameObject.transform);
		if (null != HeadSpriteTransform) {
			// The sprite components are added here, not taken from the prefab, and the sprite
			// stays hidden until SetHeadInputResult shows it.
			HeadSpriteTransform.gameObject.AddComponent<UISprite>();
			HeadSpriteTransform.gameObject.AddComponent<CameraFacingBillboard>();
			HeadSpriteTransform.gameObject.SetActive(false);

			m_HeadSprite = HeadSpriteTransform.gameObject.GetComponent<UISprite>();
			m_HeadSpriteTransform = HeadSpriteTransform;
		}

		Transform NameBoardTransform = FindChild("PlayerNameLabel", gameObject.transform);
		if (null != NameBoardTransform) {
			m_NameBoard = NameBoardTransform.gameObject.GetComponent<GUIText>();
			m_NameBoardTransform = NameBoardTransform;
			if (null != m_NameBoard) {
				m_NameBoard.font = NGUITools.FindTTFFont("msyh");
			}
			// The name board starts hidden; callers turn it on with EnableNameBoard.
			EnableNameBoard(false);
		}

		InitScaleBone();
		InitAttachBone();
	}

	/// <summary>
	/// Collects bones per body region for AdjustAvatarDetail. A bone that is not found leaves a
	/// null entry in its array.
	/// </summary>
	void InitScaleBone()
	{
		//头部
		m_BoneTransHead = new Transform[1];
		m_BoneTransHead[0] = FindChild("Bip01 Head", transform);

		//胸部
		m_BoneTransChest = new Transform[2];
		m_BoneTransChest[0] = FindChild("Dummy001", transform);
		m_BoneTransChest[1] = FindChild("Dummy002", transform);

		//肩膀
		m_BoneTransShoulder = new Transform[4];
		m_BoneTransShoulder[0] = FindChild("Bip01 R Clavicle", transform);
		m_BoneTransShoulder[1] = FindChild("Bip01 L Clavicle", transform);
		m_BoneTransShoulder[2] = FindChild("Bip01 R UpperArm", transform);
		m_BoneTransShoulder[3] = FindChild("Bip01 L UpperArm", transform);

		//腿长
		m_BoneTransLegLength = new Transform[4];
		m_BoneTransLegLength[0] = FindChild("Bip01 R Thigh", transform);
		m_BoneTransLegLength[1] = FindChild("Bip01 L Thigh", transform);
		m_BoneTransLegLength[2] = FindChild("Bip01 R Foot", transform);
		m_BoneTransLegLength[3] = FindChild("Bip01 L Foot", transform);

		//腿粗
		m_BoneTransLegThick = new Transform[4];
		m_BoneTransLegThick[0] = FindChild("Bone001", transform);
		m_BoneTransLegThick[1] = FindChild("Bone002", transform);
		m_BoneTransLegThick[2] = FindChild("Bone001(mirrored)", transform);
		m_BoneTransLegThick[3] = FindChild("Bone002(mirrored)", transform);

		//手臂
		m_BoneTransArm = new Transform[2];
		m_BoneTransArm[0] = FindChild("Bip01 R UpperArm", transform);
		m_BoneTransArm[1] = FindChild("Bip01 L UpperArm", transform);

		//腰部
		m_BoneTransWaist = new Transform[1];
		m_BoneTransWaist[0] = FindChild("Dummy004", transform);

		//臀部
		m_BoneTransHip = new Transform[1];
		m_BoneTransHip[0] = FindChild("Dummy003", transform);
	}

	/// <summary>
	/// Bone names come from the ini with built-in defaults. A missing hand bone falls back to this
	/// transform, so LeftHandTrans and RightHandTrans are never null after this runs.
	/// </summary>
	void InitAttachBone()
	{
		ClientDataLoader ClientLoader = GlobalScriptInstanceMgr.Instance._DataLoader;

		m_VipHandEffLeft = FindChild(ClientLoader.DefaultIniReader.GetString("Athletics", "handleft", "HandLeft"), transform);
		m_VipHandEffRight = FindChild(ClientLoader.DefaultIniReader.GetString("Athletics", "handright", "HandRight"), transform);
		if (null == m_VipHandEffLeft) {
			m_VipHandEffLeft = transform;
		}
		if (null == m_VipHandEffRight) {
			m_VipHandEffRight = transform;
		}
	}

	/// <summary>
	/// Applies factor 1.5 to every adjust type in enum order.
	/// </summary>
	public void SetAdjuestDetail()
	{
		for (int i = 0; i < (int)EAvatarAdjust.EAvatarAdjust_Max; ++i) {
			AdjustAvatarDetail((EAvatarAdjust)i, 1.5f);
		}
	}

	/// <summary>
	/// Scales region bones by fPercent; the data comments give the allowed range as 0.1 to 2.
	/// Shoulder and leg-length cases scale the first two bones by fPercent and the last two by 2 -
	/// fPercent on x. Example: 1.5 gives clavicles or thighs 1.5 and upper arms or feet 0.5. Those
	/// two cases index the bones directly, so all four must have been found.
	/// </summary>
	void AdjustAvatarDetail(EAvatarAdjust type, float fPercent)
	{
		float fAntiPercent = 1;
		switch (type) {
		case EAvatarAdjust.EAvatarAdjust_Hip:
			//臀部			00006	臀部大小	占比(0.1-2)
			for (int i = 0; i < m_BoneTransHip.Length; ++i) {
				if (m_BoneTransHip[i] == null)
					continue;

				m_BoneTransHip[i].localScale = new Vector3(1.0f, 1.0f * fPercent, 1.0f * fPercent);
			}
			break;
		case EAvatarAdjust.EAvatarAdjust_Head:
			//头部中心	00004	头部大小	占比(0.1-2)
			for (int i = 0; i < m_BoneTransHead.Length; ++i) {
				if (m_BoneTransHead[i] == null)
					continue;

				m_BoneTransHead[i].localScale = Vector3.one * fPercent;
			}
			break;
		case EAvatarAdjust.EAvatarAdjust_Chest:
			//胸部中心1	00001	胸部大小	占比(0.1-2)
			//胸部中心2	00002	胸部大小	占比(0.1-2)
			for (int i = 0; i < m_BoneTransChest.Length; ++i) {
				if (m_BoneTransChest[i] == null)
					continue;

				m_BoneTransChest[i].localScale = Vector3.one * fPercent;
			}
			break;
		case EAvatarAdjust.EAvatarAdjust_Shoulder:
			//右肩膀	00009	肩膀胖瘦	占比(0.1-2)
			//左肩膀	00009	肩膀胖瘦	占比(0.1-2)
			//右手臂	00013	肩膀宽窄	占比(0.1-2)
			//左手臂	00013	肩膀宽窄	占比(0.1-2)
			fAntiPercent = 2 - fPercent;
			m_BoneTransShoulder[0].localScale = new Vector3(1.0f * fPercent, 1.0f, 1.0f);
			m_BoneTransShoulder[1].localScale = new Vector3(1.0f * fPercent, 1.0f, 1.0f);
			m_BoneTransShoulder[2].localScale = new Vector3(1.0f * fAntiPercent, 1.0f, 1.0f);
			m_BoneTransShoulder[3].localScale = new Vector3(1.0f * fAntiPercent, 1.0f, 1.0f);
			break;
		case EAvatarAdjust.EAvatarAdjust_LegLen:
			//右腿		00012	腿长变化		占比(0.1-2)
			//左腿		00012	腿长变化		占比(0.1-2)
			//右脚		00012	腿长变化		占比(0.1-2)
			//左脚		00012	腿长变化		占比(0.1-2)
			fAntiPercent = 2 - fPercent;
			m_BoneTransLegLength[0].localScale = new Vector3(1.0f * fPercent, 1.0f, 1.0f);
			m_BoneTransLegLength[1].localScale = new Vector3(1.0f * fPercent, 1.0f, 1.0f);
			m_BoneTransLegLength[2].localScale = new Vector3(1.0f * fAntiPercent, 1.0f, 1.0f);
			m_BoneTransLegLength[3].localScale = new Vector3(1.0f * fAntiPercent, 1.0f, 1.0f);
			break;
		case EAvatarAdjust.EAvatarAdjust_LegWeight:
			//右腿变化1	00010	腿粗变化		占比(0.1-2)
			//左腿变化1	00010	腿粗变化		占比(0.1-2)
			//右腿变化2	00011	腿粗变化		占比(0.1-2)
			//左腿变化2	00011	腿粗变化		占比(0.1-2)
			for (int i = 0; i < m_BoneTransLegThick.Length; ++i) {
				if (m_BoneTransLegThick[i] == null)
					continue;

				m_BoneTransLegThick[i].localScale = new Vector3(1.0f, 1.0f * fPercent, 1.0f * fPercent);
			}
			break;
		case EAvatarAdjust.EAvatarAdjust_Arm:
			//左手臂		00021	小臂变化		占比(0.1-2)
			//右手臂		00021	小臂变化		占比(0.1-2)
			for (int i = 0; i < m_BoneTransArm.Length; ++i) {
				if (m_BoneTransArm[i] == null)
					continue;

				m_BoneTransArm[i].localScale = new Vector3(1.0f, 1.0f * fPercent, 1.0f * fPercent);
			}
			break;
		case EAvatarAdjust.EAvatarAdjust_Waist:
			//腰部		00014	腰围变化		占比(0.1-2)
			for (int i = 0; i < m_BoneTransWaist.Length; ++i) {
				if (m_BoneTransWaist[i] == null)
					continue;

				m_BoneTransWaist[i].localScale = new Vector3(1.0f, 1.0f * fPercent, 1.0f * fPercent);
			}
			break;
		}
	}

	/// <summary>
	/// Depth-first search that checks this transform, then each child followed by that child's
	/// subtree, and returns the first match. A match deep under an earlier child therefore wins
	/// over a direct later child with the same name.
	/// </summary>
	public Transform FindChild(string BoneName)
	{
		if (transform.name == BoneName) {
			return transform;
		}

		for (int i = 0; i < transform.childCount; ++i) {
			Transform Child = transform.GetChild(i);
			if (Child.name == BoneName) {
				return Child;
			}

			if (Child.childCount > 0) {
				Child = FindChild(BoneName, Child);
				if (null != Child) {
					return Child;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Same search rooted at Parent; a null Parent returns null, and null children are skipped.
	/// </summary>
	Transform FindChild(string BoneName, Transform Parent)
	{
		if (null == Parent)
			return null;

		if (Parent.name == BoneName) {
			return Parent;
		}

		for (int i = 0; i < Parent.childCount; ++i) {
			Transform Child = Parent.GetChild(i);
			if (null == Child)
				continue;

			if (Child.name == BoneName) {
				return Child;
			}

			if (Child.childCount > 0) {
				Child = FindChild(BoneName, Child);
				if (null != Child) {
					return Child;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Shows the result sprite, resets its scale and tweens it to 1.5 times over 0.1 s. Results not
	/// listed in the switch keep the last sprite name.
	/// </summary>
	public void SetHeadInputResult(EInputResult eState, int nCount = 0)
	{
		if (null == m_HeadSprite)
			return;

		m_HeadSprite.gameObject.SetActive(true);
		m_HeadSprite.gameObject.transform.localScale = m_ScaleHead;
		TweenScale.Begin(m_HeadSprite.gameObject, 0.1f, new Vector3(m_ScaleHead.x * 1.5f, m_ScaleHead.y * 1.5f, m_ScaleHead.z * 1.5f));
		switch (eState) {
		case EInputResult.EInputResult_Good:
			m_HeadSprite.spriteName = "Good";
			break;
		case EInputResult.EInputResult_Great:
			m_HeadSprite.spriteName = "Great";
			break;
		case EInputResult.EInputResult_Miss:
			m_HeadSprite.spriteName = "Miss";
			break;
		case EInputResult.EInputResult_Perfect:
			m_HeadSprite.spriteName = "Perfect";
			break;
		}

		// Invoke looks the method up by name, so renaming EnableHeadWord silently stops the sprite
		// from hiding.
		Invoke("EnableHeadWord", CommonHeader.TRA_HEADINPUTRLT_TIME);
	}

	public void EnableHeadWord()
	{
		if (null == m_HeadSprite)
			return;

		m_HeadSprite.gameObject.SetActive(false);
	}

	public void EnableNameBoard(bool bEnble)
	{
		if (null == m_NameBoard)
			return;

		m_NameBoard.gameObject.SetActive(bEnble);
	}

	public void SetNameBoardColor(Color col)
	{
		if (null == m_NameBoard || null == m_NameBoard.material)
			return;

		m_NameBoard.material.color = col;
	}

	/// <summary>
	/// Reference comparison with the controller's player, false when the controller or its player
	/// is missing.
	/// </summary>
	public bool IsContorlPlayer()
	{
		if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
			return false;

		if (this == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer) {
			return true;
		}

		return false;
	}

	//获取主控制角色的动作Tab
	public ANIM_TAB_TYPE GetAnimTabType()
	{
		ANIM_TAB_TYPE eTabType = ANIM_TAB_TYPE.ANIM_TAB_TYPE_FEMALE;
		if (PlayerSex == 0) //男的
			eTabType = ANIM_TAB_TYPE.ANIM_TAB_TYPE_MALE;

		return eTabType;
	}

	/// <summary>
	/// Even indices use the male table and odd ones the female table. Example: index 2 gives male
	/// and index 3 gives female.
	/// </summary>
	public ANIM_TAB_TYPE GetAnimTabType(int iPlayerIndex)
	{
		ANIM_TAB_TYPE eTabType = ANIM_TAB_TYPE.ANIM_TAB_TYPE_FEMALE;
		if (iPlayerIndex % 2 == 0) //男的
			eTabType = ANIM_TAB_TYPE.ANIM_TAB_TYPE_MALE;

		return eTabType;
	}

	/// <summary>
	/// Bone name comes from the avatar table by sub-part index. An id of 0 or below, an unknown
	/// avatar or a missing bone all return this transform.
	/// </summary>
	Transform GetAttachBone(int iAvatarId, int iIndex)
	{
		if (iAvatarId <= 0)
			return transform;

		BaseAvatar Avatar = m_ClientLoader.GetBaseAvatar(iAvatarId);
		if (null == Avatar)
			return transform;

		string szBoneName = Avatar.GetAttachBone(iIndex);
		Transform ChildBone = FindChild(szBoneName, transform);
		if (null == ChildBone) {
			ChildBone = transform;
		}

		return ChildBone;
	}

	/// <summary>
	/// The head sprite sits 1 unit above the root bone, using the bone's local coordinates. The
	/// name board takes a world point 0.85 times the vertical scale above the root bone and
	/// converts it to viewport space, where a GUIText is positioned.
	/// </summary>
	void UpdateHeadBoard()
	{
		if (null == m_RootBone)
			return;

		if (null != m_HeadSpriteTransform) {
			m_HeadSpriteTransform.localPosition = new Vector3(m_RootBone.localPosition.x, m_RootBone.localPosition.y + 1.0f,
															  m_RootBone.localPosition.z);
		}

		if (null != m_NameBoardTransform && null != m_MainCamera) {
			float fNamePosOffset = 0.85f * transform.localScale.y;
			Vector3 ViewPos = new Vector3(m_RootBone.position.x, m_RootBone.position.y + fNamePosOffset,
										  m_RootBone.position.z);
			m_NameViewPort = m_MainCamera.WorldToViewportPoint(ViewPos);
			m_NameBoardTransform.position = m_NameViewPort;
		}
	}

	/// <summary>
	/// Applies the inverse of the root bone's local rotation so the collider cancels the bone's
	/// turning. This is skipped inside the dance room.
	/// </summary>
	void UpdateCollider()
	{
		if (null == m_RootBone || null == m_Collider || MusicDemoMain.InDanceRoom)
			return;

		m_Collider.localRotation = Quaternion.Inverse(m_RootBone.localRotation);
	}

	public bool IsSelect
	{
		get
		{
			return m_bSelect;
		}
	}

	/// <summary>
	/// Toggles a light tint on every material of the combined mesh. The flag flips even when there
	/// is no mesh yet, in which case nothing is tinted or restored.
	/// </summary>
	public void ShowSelect(bool bShow)
	{
		if (m_bSelect == bShow)
			return;

		m_bSelect = bShow;
		if (null == m_PlayerSkinMesh) //could be null
			return;

		if (bShow) {
			// A fresh color array per show, so the saved colors always match the current material
			// count.
			m_MaterialColor = new Color[m_PlayerSkinMesh.materials.Length];
		}

		if (m_MaterialColor == null)
			return;

		for (int i = 0; i < m_PlayerSkinMesh.materials.Length; ++i) {
			if (null == m_PlayerSkinMesh.materials[i])
				continue;

			if (bShow) {
				m_MaterialColor[i] = m_PlayerSkinMesh.materials[i].color;
				m_PlayerSkinMesh.materials[i].color = new Color(223.0f / 255.0f, 208.0f / 255.0f, 208.0f / 255.0f, 1.0f);
			} else {
				m_PlayerSkinMesh.materials[i].color = m_MaterialColor[i];
			}
		}
	}

	/// <summary>
	/// True only when flight is allowed, the wing slot is non-empty and the wing's table entry says
	/// it can fly.
	/// </summary>
	public bool PlayerCanFly()
	{
		if (!CanFlyUp)
			return false;

		AvatarEquip wingEquip = GetShowAvatar(EAvatarParts.Wing);
		if (null == wingEquip || wingEquip.nAvatarID == 0)
			return false;

		BaseAvatar wingAvatar = m_ClientLoader.GetBaseAvatar(wingEquip.nAvatarID);
		if (null != wingAvatar && wingAvatar.CanFly())
			return true;

		return false;
	}

	/// <summary>
	/// Comparison for List.Sort. Nulls go first, then ascending invite room index.
	/// </summary>
	public static int SortCompareRoomIndex(DancePlayer player1, DancePlayer player2)
	{
		if (null == player1 && null == player2)
			return 0;

		if (null != player1 && null == player2)
			return 1;

		if (null == player1 && null != player2)
			return -1;

		if (player1.InviteRoomIndex > player2.InviteRoomIndex)
			return 1;

		if (player1.InviteRoomIndex < player2.InviteRoomIndex)
			return -1;

		return 0;
	}

	/// <summary>
	/// Nulls go first, then ascending CharId.
	/// </summary>
	public static int SortCompareCharId(ZenmeTec.PartnerInfo player1, ZenmeTec.PartnerInfo player2)
	{
		if (null == player1 && null == player2)
			return 0;

		if (null != player1 && null == player2)
			return 1;

		if (null == player1 && null != player2)
			return -1;

		if (player1.CharId > player2.CharId)
			return 1;

		if (player1.CharId < player2.CharId)
			return -1;

		return 0;
	}

	/// <summary>
	/// Reversed: non-null players first, players without dance data next, then higher Mark before
	/// lower.
	/// </summary>
	public static int SortCompareScore(DancePlayer player1, DancePlayer player2)
	{
		if (null == player1 && null == player2)
			return 0;

		if (null != player1 && null == player2)
			return -1;

		if (null == player1 && null != player2)
			return 1;

		MusicDemoMain.DancePlayerData player1Data = GlobalScriptInstanceMgr.Instance._MusicMain.GetDancePlayerDataByCharId(player1.CharId);
		MusicDemoMain.DancePlayerData player2Data = GlobalScriptInstanceMgr.Instance._MusicMain.GetDancePlayerDataByCharId(player2.CharId);
		if (null == player1Data && null == player2Data)
			return 0;

		if (null != player1Data && null == player2Data)
			return -1;

		if (null == player1Data && null != player2Data)
			return 1;

		if (player1Data.MarkInfo.Mark < player2Data.MarkInfo.Mark)
			return 1;

		if (player1Data.MarkInfo.Mark > player2Data.MarkInfo.Mark)
			return -1;

		return 0;
	}

	/// <summary>
	/// Queued clips take priority. Only with an empty queue does the state machine run: the free
	/// state returns to idle 16 near the clip's end, the beat state replays the default dance idle
	/// with no fade once nothing is playing, and the change-avatar state moves to the normal idle
	/// clip 8.
	/// </summary>
	void UpdateAnimation()
	{
		if (null == m_PlayerAnimation)
			return;

		if (PlayNextAnimation())
			return;

		if (EAnimPlayState.ANIM_STATE_FREE == m_eAnimState) {
			if (IsAnimWillFinish()) {
				m_eAnimState = EAnimPlayState.ANIM_STATE_IDLE;
				PlayAnimation(16, GetCrossFadeTime());
			}
		} else if (EAnimPlayState.ANIM_STATE_BEAT == m_eAnimState) {
			if (!m_PlayerAnimation.isPlaying) {
				PlayAnimation(GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultDanceIdle(), 0.0f);
			}
		} else if (EAnimPlayState.ANIM_STATE_CHANGEAVATAR == m_eAnimState) {
			if (IsAnimWillFinish()) {
				m_eAnimState = EAnimPlayState.ANIM_STATE_NORMALIDLE;
				PlayAnimation(8, GetCrossFadeTime());
			}
		}
	}

	//以iAnimIds.Count第一个动作为基础动作列表，其余的动作播放时机参考第一个动作来确定
	public void PlayAnimation(List<Int32> iAnimIds, float fSpeed, float fCrossFadeTime)
	{
		if (iAnimIds.Count < 1)
			return;

		m_listPlayAnims.Clear();
		for (int i = 1; i < iAnimIds.Count; ++i) {
			AnimPlayInfo Info = new AnimPlayInfo();
			Info.iAnimId = iAnimIds[i];
			Info.fSpeed = fSpeed;
			m_listPlayAnims.Add(Info);
		}

		PlayTheAnimation(m_ClientLoader.GetAnimName(GetAnimTabType(), iAnimIds[0]), fSpeed, fCrossFadeTime);
	}

	public void PlayAnimation(List<Int32> iAnimIds, float fCrossFadeTime)
	{
		PlayAnimation(iAnimIds, 1.0f, fCrossFadeTime);
	}

	/// <summary>
	/// Plays iAnimId now and queues iNextAnimId to follow at speed 1.
	/// </summary>
	public void PlayAnimation(int iAnimId, int iNextAnimId, float fCrossFadeTime)
	{
		m_listPlayAnims.Clear();
		AnimPlayInfo Info = new AnimPlayInfo();
		Info.iAnimId = iNextAnimId;
		Info.fSpeed = 1.0f;
		m_listPlayAnims.Add(Info);

		PlayTheAnimation(m_ClientLoader.GetAnimName(GetAnimTabType(), iAnimId), 1.0f, fCrossFadeTime);
	}

	/// <summary>
	/// Every direct play clears the queue first, so a new clip cancels any pending follow-ups.
	/// </summary>
	public void PlayAnimation(int iAnimId, float fSpeed, float fCrossFadeTime, ANIM_TAB_TYPE eType)
	{
		m_listPlayAnims.Clear();

		PlayTheAnimation(m_ClientLoader.GetAnimName(eType, iAnimId), fSpeed, fCrossFadeTime);
	}

	public void PlayAnimation(int iAnimId, float fCrossFadeTime)
	{
		PlayAnimation(iAnimId, 1.0f, fCrossFadeTime, GetAnimTabType());
	}

	public void PlayAnimation(float fPlayTime, int iAnimId, float fCrossFadeTime)
	{
		PlayAnimation(fPlayTime, iAnimId, fCrossFadeTime, GetAnimTabType());
	}

	/// <summary>
	/// Speed is chosen so the clip lasts fPlayTime. Example: a 2 s clip over 0.8 s plays at 2.5. A
	/// missing name or state keeps speed 1, and PlayTheAnimation resets speeds below 0.1 to 1.
	/// </summary>
	public void PlayAnimation(float fPlayTime, int iAnimId, float fCrossFadeTime, ANIM_TAB_TYPE eType)
	{
		if (null == m_PlayerAnimation)
			return;

		float fAnimSpeed = 1.0f;
		string animName = m_ClientLoader.GetAnimName(eType, iAnimId);
		if (!string.IsNullOrEmpty(animName) && m_PlayerAnimation[animName] != null) {
			fAnimSpeed = m_PlayerAnimation[animName].length / fPlayTime;
		}

		PlayAnimation(iAnimId, fAnimSpeed, fCrossFadeTime, eType);
	}

	/// <summary>
	/// Rewinds the state to time 0 and samples before fading, so the clip starts from its first
	/// frame. A zero fade uses Play, which stops other clips in the same layer.
	/// </summary>
	void PlayTheAnimation(string szName, float fSpeed, float fCrossFadeTime)
	{
		if (string.IsNullOrEmpty(szName) || null == m_PlayerAnimation) {
			return;
		}

		if (null == m_PlayerAnimation[szName]) {
			ClientLog.Instance.LogError("Error play animation, the animation not exists : " + szName);
			return;
		}

		if (fSpeed < 0.1f) {
			ClientLog.Instance.LogErrorEx("PlayAnimation, animation[" + szName + "] speed is wrong : " + fSpeed);
			fSpeed = 1.0f;
		}

		m_PlayerAnimation[szName].speed = fSpeed;
		m_PlayerAnimation[szName].time = 0.0f;
		m_PlayerAnimation.Sample();

		if (fCrossFadeTime > 0.0f) {
			m_PlayerAnimation.CrossFade(szName, fCrossFadeTime);
		} else {
			m_PlayerAnimation.Play(szName);
		}
	}

	/// <summary>
	/// Returns true whenever something is queued, even if nothing started this frame, so the state
	/// machine in UpdateAnimation waits until the queue is empty. Queued clips use this player's
	/// own clip table.
	/// </summary>
	bool PlayNextAnimation()
	{
		if (m_listPlayAnims.Count < 1)
			return false;

		if (IsAnimWillFinish()) {
			AnimPlayInfo Info = m_listPlayAnims[0];
			m_listPlayAnims.RemoveAt(0);

			PlayTheAnimation(m_ClientLoader.GetAnimName(GetAnimTabType(), Info.iAnimId), Info.fSpeed, GetCrossFadeTime());
		}

		return true;
	}

	public void StopPlayAnimation()
	{
		if (null == m_PlayerAnimation)
			return;

		m_PlayerAnimation.Stop();
	}

	/// <summary>
	/// With an almost-zero fade this only asks whether anything is playing. Otherwise, among
	/// enabled non-looping states, it takes the one with the largest remaining fraction |length -
	/// time| / length and reports true once time + fade passes its length. Example: length 2, time
	/// 1.8 and fade 0.3 give 2.1 &gt; 2, so true. Only looping states gives false.
	/// </summary>
	public bool IsAnimWillFinish(float fCrossFadeTime)
	{
		if (null == m_PlayerAnimation)
			return false;

		if (fCrossFadeTime < 0.0001f)
			return !m_PlayerAnimation.isPlaying;

		AnimationState CurrentState = null;
		float fCurrentTime = -1.0f;
		foreach (AnimationState State in m_PlayerAnimation) {
			float fTimePercent = Mathf.Abs(State.length - State.time) / State.length;
			if (State.enabled && State.wrapMode != WrapMode.Loop && State.wrapMode != WrapMode.PingPong && fTimePercent > fCurrentTime) {
				CurrentState = State;
				fCurrentTime = fTimePercent;
			}
		}

		if (null != CurrentState) {
			return (CurrentState.time + fCrossFadeTime) > CurrentState.length;
		}

		return false;
	}

	public bool IsAnimWillFinish()
	{
		return IsAnimWillFinish(CommonHeader.CROSS_FADE_TIME);
	}

	/// <summary>
	/// Counts a clip as playing when its state is enabled with weight above 0.1, so a clip midway
	/// through a fade also counts.
	/// </summary>
	public bool IsPlayingAnim(int iAnimId)
	{
		if (null == m_PlayerAnimation || !m_PlayerAnimation.isPlaying)
			return false;

		string szAnimName = m_ClientLoader.GetAnimName(GetAnimTabType(), iAnimId);
		if (string.IsNullOrEmpty(szAnimName))
			return false;

		AnimationState State = m_PlayerAnimation[szAnimName];
		if (null == State)
			return false;

		return State.enabled && State.weight > 0.1f;
	}

	/// <summary>
	/// The heaviest enabled state above weight 0.1 decides. A looping one gives CROSS_FADE_TIME; a
	/// one-shot gives its remaining time, replaced by CROSS_FADE_TIME when negative or above it. No
	/// such state gives 0, which makes PlayTheAnimation play without a fade. Example: length 1.0 at
	/// time 0.9 gives 0.1 when the cap is above 0.1.
	/// </summary>
	public float GetCrossFadeTime()
	{
		if (null == m_PlayerAnimation)
			return 0f;

		float fTime = 0f;
		float fCurrentWeight = 0.1f;

		foreach (AnimationState _State in m_PlayerAnimation) {
			if (_State.enabled && _State.weight > fCurrentWeight) {
				fCurrentWeight = _State.weight;

				if (_State.wrapMode == WrapMode.Loop || _State.wrapMode == WrapMode.PingPong) {
					fTime = CommonHeader.CROSS_FADE_TIME;
				} else {
					fTime = _State.length - _State.time;

					if (fTime < 0f || fTime > CommonHeader.CROSS_FADE_TIME) {
						fTime = CommonHeader.CROSS_FADE_TIME;
					}
				}
			}
		}

		return fTime;
	}

	//播放场景中人物的动作，只增加基础动作
	public void SetupPlayerAnimation(bool bSelf)
	{
		if (m_bAnimLoaded || null == m_PlayerAnimation)
			return;

		if (m_PlayerAnimation.GetClipCount() > 0) {
			int iPreClipCount = m_PlayerAnimation.GetClipCount();
			while (iPreClipCount > 0) {
				foreach (AnimationState _AnimState in m_PlayerAnimation) {
					if ((null != _AnimState.clip))
						m_PlayerAnimation.RemoveClip(_AnimState.clip);
					else
						m_PlayerAnimation.RemoveClip(_AnimState.name);

					break;
				}

				int iCurClipCount = m_PlayerAnimation.GetClipCount();
				if (iCurClipCount == iPreClipCount)
					break;

				iPreClipCount = iCurClipCount;
			}
		}

		m_bAnimLoaded = true;
		SetupBaseAni();
	}

	/// <summary>
	/// Both id lists are loaded with this player's own clip table and body layer;
	/// DeleteTutorialPlayerAnim releases the same ids.
	/// </summary>
	public void SetupTutorialPlayerAnim(TutorialLine info)
	{
		if (info.F_ActionID != null)
		{
			for (int i = 0; i < info.F_ActionID.Count; i++)
			{
				LoadPlayerAnim(info.F_ActionID[i], EAnimLayer.ANIM_LAYER_BODY);
			}
		}

		if (info.M_ActionID != null)
		{
			for (int i = 0; i < info.M_ActionID.Count; i++)
			{
				LoadPlayerAnim(info.M_ActionID[i], EAnimLayer.ANIM_LAYER_BODY);
			}
		}
	}

	public void DeleteTutorialPlayerAnim(TutorialLine info)
	{
		if (info.F_ActionID != null)
		{
			for (int i = 0; i < info.F_ActionID.Count; i++)
			{
				DeletePlayerAnim(info.F_ActionID[i]);
			}
		}

		if (info.M_ActionID != null)
		{
			for (int i = 0; i < info.M_ActionID.Count; i++)
			{
				DeletePlayerAnim(info.M_ActionID[i]);
			}
		}
	}

	/// <summary>
	/// Load callback from PlayerAssetMgr.LoadAsset. iParam carries the layer and iParam2 the
	/// animation id set in LoadPlayerAnim. A destroyed player (Unity compares it equal to null) or
	/// a bundle without a clip releases the bundle; a null bundle just returns.
	/// </summary>
	public void InitPlayerAnim(AssetBundle AssetData, ParamData paramData)
	{
		if (null == this || null == m_PlayerAnimation)
		{
			PlayerAssetMgr.DeleteAsset(AssetData, true);
			return;
		}

		if (null == AssetData)
		{
			return;
		}

		AnimationClip LoadingClip = AnimationClipManager.Instance.GetAnimClip(AssetData, paramData);
		if (null == LoadingClip) {
			PlayerAssetMgr.DeleteAsset(AssetData, true);
			return;
		}

		//这里加载由于是捆绑在一起约的，又不存放在AssetBundle中，不要KillDestroy掉
		m_PlayerAnimation.AddClip(LoadingClip, paramData.szAssetName);
		// Layer 0 states are limited to the head bone so they blend only there, on top of body
		// clips.
		AnimationState NewLoadedState = m_PlayerAnimation[paramData.szAssetName];
		if (null != NewLoadedState) {
			NewLoadedState.layer = paramData.iParam;
			if (paramData.iParam == 0 && null != m_HeadBone) {
				NewLoadedState.AddMixingTransform(m_HeadBone);
			}
		}

		// Once the clip exists, the first matching case starts a fitting idle: 7 outside the dance
		// stage, 13 or 16 on the dance stage, 106 when the player can fly. In the invite room the
		// room's breath action plays for any clip that no earlier case matched.
		if (paramData.iParam2 == 7 && StageMgr.Instance.StageType != EStageType.Dance) {
			PlayNormalIdle();
		} else if (paramData.iParam2 == 13 && StageMgr.Instance.StageType == EStageType.Dance) {
			PlayAnimation(13, GetCrossFadeTime());
		} else if (StageMgr.Instance.StageType == EStageType.InviteRoom) {
			MatchRoom.Instance.PlayAni(CharId, MatchRoom.ERoomAction.Breath);
		} else if (StageMgr.Instance.StageType == EStageType.Dance && paramData.iParam2 == 16) {
			PlayIdle();
		} else if (paramData.iParam2 == 106 && PlayerCanFly()) {
			PlayFlyIdle();
		}

		PlayerAssetMgr.DeleteAsset(paramData.szAssetName, true);
	}

	//加载一个动作文件
	void LoadPlayerAnim(int iId, EAnimLayer iLayer)
	{
		LoadPlayerAnim(iId, iLayer, true);
	}

	void LoadPlayerAnim(int iId, EAnimLayer iLayer, bool bDownload)
	{
		LoadPlayerAnim(iId, iLayer, bDownload, GetAnimTabType());
	}

	/// <summary>
	/// A clip missing locally is downloaded instead, and DownloadCommonAnimCallback calls back here
	/// with bDownload false. IsAnimationLoaded both tests and records, so the reference count is
	/// raised before the existing-state check.
	/// </summary>
	void LoadPlayerAnim(int iId, EAnimLayer iLayer, bool bDownload, ANIM_TAB_TYPE eType)
	{
		if (null == m_ClientLoader || null == m_PlayerAnimation)
			return;

		string szName = m_ClientLoader.GetAnimName(eType, iId);
		if (!PlayerAssetMgr.IsValidAssetName(szName))
			return;

		if (bDownload && !PlayerAssetMgr.IsAnimExistLocal(eType, iId)) {
			PlayerAssetMgr.DownloadPlayerAnim(eType, iId, DownloadCommonAnimCallback, new ParamData(iId, 1));
			return;
		}

		if (IsAnimationLoaded(szName))
			return;

		AnimationState state = m_PlayerAnimation[szName];
		if (null != state)
			return;

		PlayerAssetMgr.LoadAsset(szName, InitPlayerAnim, new ParamData((int)iLayer, iId));
	}

	/// <summary>
	/// Uses the global data loader, not m_ClientLoader, for the name.
	/// </summary>
	public bool bAnimExist(int AnimID)
	{
		string animName = GlobalScriptInstanceMgr.Instance._DataLoader.GetAnimName(GetAnimTabType(), AnimID);
		AnimationState state = m_PlayerAnimation[animName];

		if (null != state) {
			return true;
		}

		return false;
	}

	//删除一个加载的动作文件
	void DeletePlayerAnim(int iId)
	{
		DeletePlayerAnim(iId, GetAnimTabType());
	}

	/// <summary>
	/// Ignores ids of 0 or below, base ids and unnamed ids. The clip is only removed when its
	/// reference count reaches zero. Example: loaded by two Setup calls, the first delete leaves
	/// the clip and the second removes it.
	/// </summary>
	void DeletePlayerAnim(int iId, ANIM_TAB_TYPE eType)
	{
		if (iId <= 0 || null == m_PlayerAnimation)
			return;

		if (listBaseAnimId.Contains(iId))
			return;

		string szName = m_ClientLoader.GetAnimName(eType, iId);
		if (string.IsNullOrEmpty(szName))
			return;

		if (!DelLoadedAnimation(szName))
			return;

		DoDeleteAnim(szName);
	}

	/// <summary>
	/// Undoes the head-bone mixing added in InitPlayerAnim before removing the clip, and always
	/// tells AnimationClipManager to drop the name, even when no state existed.
	/// </summary>
	void DoDeleteAnim(string szName)
	{
		if (null == m_PlayerAnimation || string.IsNullOrEmpty(szName))
			return;

		AnimationState state = m_PlayerAnimation[szName];
		AnimationClip clip = (null != state) ? state.clip : null;

		if (null != state && state.layer == 0 && null != m_HeadBone) {
			state.RemoveMixingTransform(m_HeadBone);
		}

		if (null != clip) {
			m_PlayerAnimation.Stop(szName);
			m_PlayerAnimation.RemoveClip(clip);
		}

		AnimationClipManager.Instance.DeleteAnimClip(szName);
	}

	public EAnimPlayState GetAnimState()
	{
		return m_eAnimState;
	}

	public static AnimationClip GetAnimClipFromAsset(AssetBundle AssetFile)
	{
		if (null != AssetFile && null != AssetFile.mainAsset) {
			return AssetFile.mainAsset as AnimationClip;
		}

		return null;
	}

	string GetFaceAnimName(int iIndex)
	{
		return string.Empty;
	}

	/// <summary>
	/// iParam2 1 marks downloads started by LoadPlayerAnim. The reload uses bDownload false so it
	/// cannot loop into another download, and always uses the body layer.
	/// </summary>
	void DownloadCommonAnimCallback(bool bDownloadError, ParamData Param)
	{
		if (!bDownloadError && Param.iParam2 == 1) {
			LoadPlayerAnim(Param.iParam, EAnimLayer.ANIM_LAYER_BODY, false);
		}
	}

	/// <summary>
	/// Free state means UpdateAnimation returns to idle 16 when this one-shot clip nears its end.
	/// </summary>
	public void PlayAnimFreeState(int iId)
	{
		m_eAnimState = EAnimPlayState.ANIM_STATE_FREE;
		PlayAnimation(iId, GetCrossFadeTime());
	}

	public void PlayIdle()
	{
		m_eAnimState = EAnimPlayState.ANIM_STATE_IDLE;
		PlayAnimation(16, GetCrossFadeTime());
	}

	public void PlayFlyIdle()
	{
		m_eAnimState = EAnimPlayState.ANIM_STATE_IDLE;
		PlayAnimation(106, GetCrossFadeTime());
	}

	/// <summary>
	/// Plays 7 and queues 8 after it.
	/// </summary>
	public void PlayNormalIdle()
	{
		PlayAnimation(7, 8, GetCrossFadeTime());
	}

	/// <summary>
	/// Plays the touch clip and then queues 106 for a player who can fly, or 7 followed by 8
	/// otherwise; ids of 0 or below are ignored.
	/// </summary>
	public void PlayTouchAnimation(int animId)
	{
		if (animId <= 0)
			return;

		List<int> animIdList = new List<int>();
		animIdList.Add(animId);
		if (PlayerCanFly()) {
			animIdList.Add(106);
		} else {
			animIdList.Add(7);
			animIdList.Add(8);
		}

		PlayAnimation(animIdList, GetCrossFadeTime());
	}

	/// <summary>
	/// Players who can fly never play these clips. The state becomes change-avatar even for parts
	/// without a mapped clip, so UpdateAnimation will still switch to clip 8 when the current
	/// one-shot nears its end.
	/// </summary>
	public void PlayChangeAvatarAnim(EAvatarParts ePart)
	{
		if (PlayerCanFly())
			return;

		int iAnimId = -1;

		m_eAnimState = EAnimPlayState.ANIM_STATE_CHANGEAVATAR;
		switch (ePart) {
		case EAvatarParts.Body:
			iAnimId = 28;
			break;
		case EAvatarParts.Hair:
		case EAvatarParts.Head:
			iAnimId = 27;
			break;
		case EAvatarParts.Hand:
			iAnimId = 31;
			break;
		case EAvatarParts.Leg:
			iAnimId = 29;
			break;
		case EAvatarParts.Skirt:
			iAnimId = 29;
			break;
		case EAvatarParts.Shoes:
			iAnimId = 29;
			break;
		case EAvatarParts.Necklace:
			iAnimId = 28;
			break;
		}

		if (-1 != iAnimId)
			PlayAnimation(iAnimId, GetCrossFadeTime());
	}

	public void PlayChangeAvatarAnim(BaseAvatar TheAvatar)
	{
		if (PlayerCanFly())
			return;

		if (null == TheAvatar)
			return;

		PlayChangeAvatarAnim(TheAvatar.ePart);
	}

	//获取场景UI中角色播放的动作
	public int GetUIRelaxAction()
	{
		if (PlayerCanFly())
			return 106;

		AvatarEquip bodyEquip = GetShowAvatar(EAvatarParts.Body);
		BaseAvatar body = m_ClientLoader.GetBaseAvatar(bodyEquip.nAvatarID);
		if (null != body && body.nUIRelaxAct != 0)
			return body.nUIRelaxAct;

		return 10; //默认的动作
	}

	public int[] EndingDanceId
	{
		get
		{
			return m_iEndingDanceAnim;
		}
	}

	public ActionGroup BeginShowGroup
	{
		get
		{
			return m_BeginShowGroup;
		}
	}


	/// <summary>
	///基础动作
	/// </summary>
	public void SetupBaseAni()
	{
		LoadPlayerAnim(16, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(6, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(7, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(8, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(9, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(106, EAnimLayer.ANIM_LAYER_BODY);

		listBaseAnimId.Add(16);
		listBaseAnimId.Add(6);
		listBaseAnimId.Add(7);
		listBaseAnimId.Add(8);
		listBaseAnimId.Add(9);
		listBaseAnimId.Add(106);
	}

	/// <summary>
	///基础动作
	/// </summary>
	public void DeleteBaseAni()
	{
		listBaseAnimId.Clear();
		DeletePlayerAnim(16);
		DeletePlayerAnim(6);
		DeletePlayerAnim(7);
		DeletePlayerAnim(8);
		DeletePlayerAnim(9);
		DeletePlayerAnim(106);
	}

	/// <summary>
	///设置单独的动画
	/// </summary>
	public void SetupSpecificAni(int animId, EAnimLayer layer)
	{
		LoadPlayerAnim(animId, layer);
	}

	public void DeleteSpecificAni(int animId)
	{
		DeletePlayerAnim(animId);
	}

	/// <summary>
	/// Loads each action id from every room action of the stage exactly once, using the dictionary
	/// as a set, then 303 to 317 inclusive (15 ids) and the wedding clips. DeleteMatchRoomAni
	/// rebuilds the same set, so the counts balance as long as RoomStageID has not changed in
	/// between.
	/// </summary>
	public void SetupMatchRoomAni()
	{
		// 读取配置的动作文件列表
		Dictionary<int, int> _animIdDic = new Dictionary<int, int>();
		StageCfg _stageCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(MatchRoom.Instance.RoomStageID);
		if (_stageCfg != null)
		{
			for (int _index = 0; _index < (int)MatchRoom.ERoomAction.Max; _index++)
			{
				List<int> _animList = _stageCfg.GetDefaultAnimList(_index);
				if (null != _animList)
				{
					for (int _idx = 0; _idx < _animList.Count; _idx++)
					{
						if (!_animIdDic.ContainsKey(_animList[_idx]))
							_animIdDic.Add(_animList[_idx], 0);
					}
				}
			}
		}
		foreach(var __animId in _animIdDic.Keys)
		{
			LoadPlayerAnim(__animId, EAnimLayer.ANIM_LAYER_BODY);
		}
		
		// 比赛相关的动作文件
		for (int i = 303, _iMax = 317; i <= _iMax; i++)
		{
			LoadPlayerAnim(i, EAnimLayer.ANIM_LAYER_BODY);
		}

		SetupWeddingPlayAnim();
	}

	/// <summary>
	/// Mirror of SetupMatchRoomAni; each id must be deleted as many times as it was loaded for the
	/// reference counts to reach zero.
	/// </summary>
	public void DeleteMatchRoomAni()
	{
		// 读取配置的动作文件列表
		Dictionary<int, int> _animIdDic = new Dictionary<int, int>();
		StageCfg _stageCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(MatchRoom.Instance.RoomStageID);
		if (_stageCfg != null)
		{
			for (int _index = 0; _index < (int)MatchRoom.ERoomAction.Max; _index++)
			{
				List<int> _animList = _stageCfg.GetDefaultAnimList(_index);
				if (null != _animList)
				{
					for (int _idx = 0; _idx < _animList.Count; _idx++)
					{
						if (!_animIdDic.ContainsKey(_animList[_idx]))
							_animIdDic.Add(_animList[_idx], 0);
					}
				}
			}
		}
		foreach (var __animId in _animIdDic.Keys)
		{
			DeletePlayerAnim(__animId);
		}
		
		for (int i = 303, _iMax = 317; i <= _iMax; i++)
		{
			DeletePlayerAnim(i);
		}

		DeleteWeddingPlayAnim();
	}

	/// <summary>
	/// Loads the clips used by PlayChangeAvatarAnim; DeleteChangeAvatarAni releases the same five.
	/// </summary>
	public void SetupChangeAvatarAni()
	{
		LoadPlayerAnim(27, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(28, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(31, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(30, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(29, EAnimLayer.ANIM_LAYER_BODY);
	}

	public void DeleteChangeAvatarAni()
	{
		DeletePlayerAnim(27);
		DeletePlayerAnim(28);
		DeletePlayerAnim(31);
		DeletePlayerAnim(30);
		DeletePlayerAnim(29);
	}

	/// <summary>
	/// Also loads the change-avatar clips, and DeletePlayerCommonAnimation releases them again.
	/// </summary>
	public void SetupPlayerCommonAnimation() //在DanceRoom加载
	{
		LoadPlayerAnim(1, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(10, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(17, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(18, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(3, EAnimLayer.ANIM_LAYER_BODY);
		SetupChangeAvatarAni(); //DanceRoom和InviteRoom共有
	}

	public void DeletePlayerCommonAnimation()
	{
		DeletePlayerAnim(1);
		DeletePlayerAnim(10);
		DeletePlayerAnim(17);
		DeletePlayerAnim(18);
		DeletePlayerAnim(3);
		DeleteChangeAvatarAni();
	}

	/// <summary>
	/// Loads configured solo clips, clips 2, 3 and 13, battle clips in battle mode, and the opening
	/// show group, then all dance moves. Ending ids are reset to 0 and filled before
	/// LoadAllDanceAnim because it reads them. A null listEndingAnim keeps the previous ending ids.
	/// </summary>
	public void SetupPlayerDanceAnimation(ANIM_TAB_TYPE eType, ActionGroup BeginShowGroup, int nSoloListID, ActiveDance[] DanceAnims, List<Int32> listEndingAnim)
	{
		BaseCfg BaseInfoCfg = null;
		if (null != m_ClientLoader) {
			BaseInfoCfg = m_ClientLoader.GetBaseCfg();
		}

		if (null != BaseInfoCfg && null != BaseInfoCfg.DanceSolo) {
			LoadPlayerAnim(BaseInfoCfg.DanceSolo.DanceIdleId, EAnimLayer.ANIM_LAYER_BODY);
			LoadPlayerAnim(BaseInfoCfg.DanceSolo.DanceWinId, EAnimLayer.ANIM_LAYER_BODY);
			LoadPlayerAnim(BaseInfoCfg.DanceSolo.FailDismayId, EAnimLayer.ANIM_LAYER_BODY);
			LoadPlayerAnim(BaseInfoCfg.DanceSolo.FailSlapId, EAnimLayer.ANIM_LAYER_BODY);
			LoadPlayerAnim(BaseInfoCfg.DanceSolo.DanceCurtaincallId, EAnimLayer.ANIM_LAYER_BODY);
			LoadPlayerAnim(BaseInfoCfg.DanceSolo.CurtaincallIdleId, EAnimLayer.ANIM_LAYER_BODY);
		}

		LoadPlayerAnim(2, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(3, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(13, EAnimLayer.ANIM_LAYER_BODY);

		if (null != BaseInfoCfg && null != BaseInfoCfg.BtlAction && null != GlobalScriptInstanceMgr.Instance._MusicMain
			&& GlobalScriptInstanceMgr.Instance._MusicMain.DanceMode == EDanceMode.DANCE_MODE_BATTLE) {

			// Battle clips load only while the current dance mode is battle, so the matching
			// delete must run in the same mode to release them.
			if (null != BaseInfoCfg.BtlAction.DefyAction) {
				for (int i = 0; i < BaseInfoCfg.BtlAction.DefyAction.Count; ++i) {
					ActionGroup Group = BaseInfoCfg.BtlAction.DefyAction[i];
					if (null == Group)
						continue;

					LoadPlayerAnim(Group.ActionID, EAnimLayer.ANIM_LAYER_BODY);
					LoadPlayerAnim(Group.IdleID, EAnimLayer.ANIM_LAYER_BODY);
				}
			}

			if (null != BaseInfoCfg.BtlAction.DismayAction) {
				for (int i = 0; i < BaseInfoCfg.BtlAction.DismayAction.Count; ++i) {
					ActionGroup Group = BaseInfoCfg.BtlAction.DismayAction[i];
					if (null == Group)
						continue;

					LoadPlayerAnim(Group.ActionID, EAnimLayer.ANIM_LAYER_BODY);
					LoadPlayerAnim(Group.IdleID, EAnimLayer.ANIM_LAYER_BODY);
				}
			}

			MusicDemoMain MyMusicMain = GlobalScriptInstanceMgr.Instance._MusicMain;
			StageCfg MyStageCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(MyMusicMain.m_iCurrStageId);
			List<ActionGroup> BattleState = null;
			if (null != MyStageCfg) {
				BattleState = MyStageCfg.GetDanceEnterActionGroup(0, EDanceMode.DANCE_MODE_BATTLE);
			}

			if (null != BattleState) {
				for (int i = 0; i < BattleState.Count; i++) {
					LoadPlayerAnim(BattleState[i].ActionID, EAnimLayer.ANIM_LAYER_BODY);
					LoadPlayerAnim(BattleState[i].IdleID, EAnimLayer.ANIM_LAYER_BODY);
				}
			}
		}

		// Stored so DeletePlayerDanceAnimation can release the same group later.
		m_BeginShowGroup = BeginShowGroup;
		if (null != m_BeginShowGroup) {
			LoadPlayerAnim(BeginShowGroup.ActionID, EAnimLayer.ANIM_LAYER_BODY);
			LoadPlayerAnim(BeginShowGroup.IdleID, EAnimLayer.ANIM_LAYER_BODY);
		}

		if (null != listEndingAnim) {
			for (int i = 0; i < 2; ++i) {
				m_iEndingDanceAnim[i] = 0;
			}
			for (int i = 0; i < listEndingAnim.Count && i < 2; i++) {
				m_iEndingDanceAnim[i] = listEndingAnim[i];
			}
		}

		LoadAllDanceAnim(DanceAnims, eType);
	}

	/// <summary>
	/// Mirror of SetupPlayerDanceAnimation. The battle branch reads the current dance mode and
	/// stage, so both must match those used at setup for the counts to balance.
	/// </summary>
	public void DeletePlayerDanceAnimation()
	{
		BaseCfg BaseInfoCfg = null;
		if (null != m_ClientLoader) {
			BaseInfoCfg = m_ClientLoader.GetBaseCfg();
		}

		if (null != BaseInfoCfg && null != BaseInfoCfg.DanceSolo) {
			DeletePlayerAnim(BaseInfoCfg.DanceSolo.DanceIdleId);
			DeletePlayerAnim(BaseInfoCfg.DanceSolo.DanceWinId);
			DeletePlayerAnim(BaseInfoCfg.DanceSolo.FailDismayId);
			DeletePlayerAnim(BaseInfoCfg.DanceSolo.FailSlapId);
			DeletePlayerAnim(BaseInfoCfg.DanceSolo.DanceCurtaincallId);
			DeletePlayerAnim(BaseInfoCfg.DanceSolo.CurtaincallIdleId);
		}

		DeletePlayerAnim(2);
		DeletePlayerAnim(3);
		DeletePlayerAnim(13);


		if (null != BaseInfoCfg && null != BaseInfoCfg.BtlAction && null != GlobalScriptInstanceMgr.Instance._MusicMain
			&& GlobalScriptInstanceMgr.Instance._MusicMain.DanceMode == EDanceMode.DANCE_MODE_BATTLE) {
			if (null != BaseInfoCfg.BtlAction.DefyAction) {
				foreach (ActionGroup Group in BaseInfoCfg.BtlAction.DefyAction) {
					DeletePlayerAnim(Group.ActionID);
					DeletePlayerAnim(Group.IdleID);
				}
			}
			if (null != BaseInfoCfg.BtlAction.DismayAction) {
				foreach (ActionGroup Group in BaseInfoCfg.BtlAction.DismayAction) {
					DeletePlayerAnim(Group.ActionID);
					DeletePlayerAnim(Group.IdleID);
				}
			}

			MusicDemoMain MyMusicMain = GlobalScriptInstanceMgr.Instance._MusicMain;
			StageCfg MyStageCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(MyMusicMain.m_iCurrStageId);
			List<ActionGroup> BattleState = null;
			if (null != MyStageCfg) {
				BattleState = MyStageCfg.GetDanceEnterActionGroup(0, EDanceMode.DANCE_MODE_BATTLE);
			}

			if (null != BattleState) {
				for (int i = 0; i < BattleState.Count; i++) {
					DeletePlayerAnim(BattleState[i].ActionID);
					DeletePlayerAnim(BattleState[i].IdleID);
				}
			}
		}

		if (null != m_BeginShowGroup) {
			DeletePlayerAnim(m_BeginShowGroup.ActionID);
			DeletePlayerAnim(m_BeginShowGroup.IdleID);
		}

		m_BeginShowGroup = null;

		// Releases the dance moves with the clip table stored for each one.
		DeleteAllDanceAnim();
	}

	/// <summary>
	/// The previous dance set is released first, so a null array leaves no dance clips at all,
	/// ending clips included. Entries with id 0 are skipped. Ids missing locally are collected once
	/// each and downloaded with no callback, so this call keeps playing the default dance for them.
	/// </summary>
	void LoadAllDanceAnim(ActiveDance[] DanceAnims, ANIM_TAB_TYPE eDanceAnimType)
	{
		DeleteAllDanceAnim();

		List<int> listDownload = new List<int>();
		if (null == DanceAnims)
			return;

		foreach (ActiveDance DanceAnim in DanceAnims) {
			if (DanceAnim.nId == 0)
				continue;

			int iDownload = DoLoadDanceAnim(DanceAnim.nId, eDanceAnimType);
			if (0 != iDownload && !listDownload.Contains(iDownload))
				listDownload.Add(iDownload);
		}

		// Ending clips use this player's own clip table, while the moves above use eDanceAnimType.
		for (int i = 0; i < 2; ++i) {
			if (0 == m_iEndingDanceAnim[i])
				continue;
			int iDownload = DoLoadDanceAnim(m_iEndingDanceAnim[i]);
			if (0 != iDownload && !listDownload.Contains(iDownload))
				listDownload.Add(iDownload);
		}

		foreach (int iAnimId in listDownload) {
			PlayerAssetMgr.DownloadPlayerAnim(eDanceAnimType, iAnimId, null, ParamData.Empty);
		}
	}

	int DoLoadDanceAnim(int iAnimId)
	{
		return DoLoadDanceAnim(iAnimId, GetAnimTabType());
	}

	/// <summary>
	/// An id already in the list returns 0 and adds nothing. Otherwise it records requested and
	/// actual ids and loads the actual clip unless another entry already maps to it. Example: 501
	/// not on disk maps to the loader's default D, D is loaded once however many ids map to it, and
	/// 501 is returned for download.
	/// </summary>
	int DoLoadDanceAnim(int iAnimId, ANIM_TAB_TYPE eType)
	{
		int iDownload = 0;
		DanceAnimInfo AnimInfo = GetDanceAnimInfo(iAnimId);
		if (null != AnimInfo)
			return iDownload;

		AnimInfo = new DanceAnimInfo();
		AnimInfo.iDataId = iAnimId;
		AnimInfo.eTabType = eType;

		if (!PlayerAssetMgr.IsAnimExistLocal(eType, iAnimId)) {
			AnimInfo.iActualId = m_ClientLoader.GetDefaultDanceAnim(iAnimId);
			iDownload = iAnimId; //由于后台动作未下载完成，先使用默认的动作播放
		} else {
			AnimInfo.iActualId = iAnimId;
		}

		if (!AlreadyLoadTheDanceAnim(AnimInfo.iActualId)) {
			LoadPlayerAnim(AnimInfo.iActualId, EAnimLayer.ANIM_LAYER_BODY, true, eType);
		}

		m_listDanceAnim.Add(AnimInfo);

		return iDownload;
	}

	/// <summary>
	/// Deletes using each entry's own clip table so the names match the ones loaded.
	/// </summary>
	void DeleteAllDanceAnim()
	{
		foreach (DanceAnimInfo Info in m_listDanceAnim) {
			DeletePlayerAnim(Info.iActualId, Info.eTabType);
		}

		m_listDanceAnim.Clear();
	}

	DanceAnimInfo GetDanceAnimInfo(int iAnimId)
	{
		foreach (DanceAnimInfo Info in m_listDanceAnim) {
			if (Info.iDataId == iAnimId) {
				return Info;
			}
		}

		return null;
	}

	bool AlreadyLoadTheDanceAnim(int iAnimId)
	{
		foreach (DanceAnimInfo Info in m_listDanceAnim) {
			if (Info.iActualId == iAnimId) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Ids not in the dance list come back unchanged.
	/// </summary>
	int GetActualDanceAnimId(int iAnimId)
	{
		foreach (DanceAnimInfo Info in m_listDanceAnim) {
			if (Info.iDataId == iAnimId) {
				return Info.iActualId;
			}
		}

		return iAnimId;
	}

	/// <summary>
	/// Not a pure query: a known name gets its count raised and true is returned, and an unknown
	/// name is added with count 1 and false is returned.
	/// </summary>
	bool IsAnimationLoaded(string szName)
	{
		foreach (PlayerLoadedAnim LoadedAnim in m_listLoadedAnims) {
			if (LoadedAnim.szName.Equals(szName)) {
				++LoadedAnim.iRef;
				return true;
			}
		}

		PlayerLoadedAnim NewLoaded = new PlayerLoadedAnim();
		NewLoaded.szName = szName;
		NewLoaded.iRef = 1;
		m_listLoadedAnims.Add(NewLoaded);

		return false;
	}

	/// <summary>
	/// Returns true only when the count falls below 1 and the entry is removed. It returns right
	/// after Remove, so the enumeration never continues over the changed list.
	/// </summary>
	bool DelLoadedAnimation(string szName)
	{
		foreach (PlayerLoadedAnim LoadedAnim in m_listLoadedAnims) {
			if (LoadedAnim.szName.Equals(szName)) {
				--LoadedAnim.iRef;
				if (LoadedAnim.iRef < 1) {
					m_listLoadedAnims.Remove(LoadedAnim);
					return true;
				}

				return false;
			}
		}

		return false;
	}

	public bool HaveThisAnimation(int iId)
	{
		string szName = m_ClientLoader.GetAnimName(GetAnimTabType(), iId);
		return HaveThisAnimation(szName);
	}

	public bool HaveThisAnimation(string szAnimPKGName)
	{
		if (string.IsNullOrEmpty(szAnimPKGName))
			return false;

		return null != m_PlayerAnimation[szAnimPKGName];
	}

	public void SetupCreatePlayerAnim() //创角动作
	{
		LoadPlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.IDLE), EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.SHOW), EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.LEISURE), EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.STATIC), EAnimLayer.ANIM_LAYER_BODY);
	}

	public void DeleteCreatePlayerAnim()
	{
		DeletePlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.IDLE));
		DeletePlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.SHOW));
		DeletePlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.LEISURE));
		DeletePlayerAnim(CreatePlayerLogic.Instance.GetCreatePlayerAnimId(ECP_AnimType.STATIC));
	}

	/// <summary>
	/// Loads the bride, groom and witness clip of each wedding step plus the three end clips;
	/// DeleteWeddingPlayAnim releases the same 24 ids.
	/// </summary>
	public void SetupWeddingPlayAnim()
	{
		WeddingCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().WeddingCfg;
		if (cfg == null)
		{
			return;
		}

		LoadPlayerAnim(cfg.StartStep.BrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.StartStep.GroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.StartStep.WitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.EntranceStep.BrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.EntranceStep.GroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.EntranceStep.WitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.SwearStep.BrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.SwearStep.GroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.SwearStep.WitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.SwapStep.BrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.SwapStep.GroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.SwapStep.WitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.WishStep.BrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.WishStep.GroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.WishStep.WitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.ThankStep.BrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.ThankStep.GroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.ThankStep.WitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.FinishStep.BrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.FinishStep.GroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.FinishStep.WitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.EndBrideActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.EndGroomActionID, EAnimLayer.ANIM_LAYER_BODY);
		LoadPlayerAnim(cfg.EndWitnessActionID, EAnimLayer.ANIM_LAYER_BODY);
	}

	public void DeleteWeddingPlayAnim()
	{
		WeddingCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().WeddingCfg;
		if (cfg == null)
		{
			return;
		}
		DeletePlayerAnim(cfg.StartStep.BrideActionID);
		DeletePlayerAnim(cfg.StartStep.GroomActionID);
		DeletePlayerAnim(cfg.StartStep.WitnessActionID);
		DeletePlayerAnim(cfg.EntranceStep.BrideActionID);
		DeletePlayerAnim(cfg.EntranceStep.GroomActionID);
		DeletePlayerAnim(cfg.EntranceStep.WitnessActionID);
		DeletePlayerAnim(cfg.SwearStep.BrideActionID);
		DeletePlayerAnim(cfg.SwearStep.GroomActionID);
		DeletePlayerAnim(cfg.SwearStep.WitnessActionID);
		DeletePlayerAnim(cfg.SwapStep.BrideActionID);
		DeletePlayerAnim(cfg.SwapStep.GroomActionID);
		DeletePlayerAnim(cfg.SwapStep.WitnessActionID);
		DeletePlayerAnim(cfg.WishStep.BrideActionID);
		DeletePlayerAnim(cfg.WishStep.GroomActionID);
		DeletePlayerAnim(cfg.WishStep.WitnessActionID);
		DeletePlayerAnim(cfg.ThankStep.BrideActionID);
		DeletePlayerAnim(cfg.ThankStep.GroomActionID);
		DeletePlayerAnim(cfg.ThankStep.WitnessActionID);
		DeletePlayerAnim(cfg.FinishStep.BrideActionID);
		DeletePlayerAnim(cfg.FinishStep.GroomActionID);
		DeletePlayerAnim(cfg.FinishStep.WitnessActionID);
		DeletePlayerAnim(cfg.EndWitnessActionID);
		DeletePlayerAnim(cfg.EndBrideActionID);
		DeletePlayerAnim(cfg.EndGroomActionID);
	}
	/// <summary>
	/// Parts that may be taken off: skirt, necklace, head and the two skin slots.
	/// </summary>
	static public bool IsCanTakeoffSkinPart(EAvatarParts ePart)
	{
		return ePart == EAvatarParts.Skirt || ePart == EAvatarParts.Necklace || ePart == EAvatarParts.Head
				|| ePart == EAvatarParts.Skin_1 || ePart == EAvatarParts.Skin_2;
	}

	/// <summary>
	/// Attachment parts that ActiveAttachAndParticle and RefreshAspectHide may hide.
	/// </summary>
	static public bool IsAttachHideByLow(EAvatarParts ePart)
	{
		return	EAvatarParts.Head == ePart ||
				EAvatarParts.Masks == ePart ||
				EAvatarParts.ShoulderLeft == ePart ||
				EAvatarParts.ShoulderRight == ePart ||
				EAvatarParts.HandLeft == ePart ||
				EAvatarParts.HandRight == ePart ||
				EAvatarParts.LegLeft == ePart ||
				EAvatarParts.LegRight == ePart ||
				EAvatarParts.Wing == ePart ||
				EAvatarParts.Tail == ePart ||
				EAvatarParts.FootLeft == ePart ||
				EAvatarParts.FootRight == ePart ||
				EAvatarParts.Ride == ePart ||
				EAvatarParts.Pet == ePart ||
				EAvatarParts.Effect == ePart ||
				EAvatarParts.ArmLeft == ePart ||
				EAvatarParts.ArmRight == ePart ||
				EAvatarParts.FootAttach == ePart;
	}

	/// <summary>
	/// Every part's particles may be hidden.
	/// </summary>
	static public bool IsParticleHideByLow(EAvatarParts ePart)
	{
		return true;
	}

	/// <summary>
	/// Avatar id 0 never counts as a match.
	/// </summary>
	public bool HasSameAspectPart(EAvatarParts Part, int AvatarId)
	{
		if (0 == AvatarId)
			return false;

		return m_PlayerAspects[(int)Part].iAvatarId == AvatarId;
	}

	/// <summary>
	/// True when aspect slot index 3 holds any avatar.
	/// </summary>
	public bool HasAspectModel()
	{
		return (0 != m_PlayerAspects[3].iAvatarId);
	}

	/// <summary>
	/// Returns the aspect of the part named in the avatar table, but only while that slot holds
	/// exactly this avatar id, so a stale id gives null.
	/// </summary>
	PlayerAspect GetAspectByAvatarId(int iAvatarId)
	{
		BaseAvatar Avatar = m_ClientLoader.GetBaseAvatar(iAvatarId);
		if (null == Avatar)
			return null;

		PlayerAspect asp = m_PlayerAspects[(int)Avatar.ePart];
		if (iAvatarId != asp.iAvatarId) {
			return null;
		}

		return asp;
	}

	public void SetHeadSpriteAtlas()
	{
		if (null != m_HeadSprite) {
			m_HeadSprite.atlas.name = "TraditionFeedback-Atlas";
		}
	}

	/// <summary>
	/// Must run before UpdateAspect, UpdateAttach and the other aspect methods, which index
	/// m_PlayerAspects without checking it. The foot effect root is a clone of an empty scene
	/// object.
	/// </summary>
	public void InitPlayerAspect()
	{
		GameObject oriObj = GameObject.Find("/CommonScript/EmptyGameObject");
		if (null != oriObj) {
			m_objFootEffect = GameObject.Instantiate(oriObj) as GameObject;
			if (null != m_objFootEffect) {
				m_objFootEffect.name = "FootRankEffect";
				m_objFootEffect.transform.localPosition = Vector3.zero;
				m_objFootEffect.transform.localScale = Vector3.one;
			}
		}

		if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null) {
			float fHead = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("player_eff", "headeffoffsety", 0.15f);
			m_vHeadEffOffset = new Vector3(0.0f, fHead, 0.0f);
		}

		m_PlayerAspects = new PlayerAspect[(int)EAvatarParts.Total];
		for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
			m_PlayerAspects[i] = new PlayerAspect();
		}
		// Passing true turns light probes off on the renderers present now.
		SetUseDynamicLight(true);
	}

	/// <summary>
	///加载衣服材质信息
	/// </summary>
	/// <param name="id"></param>
	/// <param name="mat"></param>
	void LoadEquipMaterialInfo(int id, Material mat)
	{
		if (null == mat) {
			return;
		}

		BaseAvatar aInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(id);

		if (null == aInfo) {
			return;
		}

		MallAvatarDiy mInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMallAvatarDiy(aInfo.MallAvatarDiyId);

		if (null == mInfo) {
			return;
		}

		if (mat.HasProperty("_SpecColorCloth")) {
			float fr = (float)mInfo.SpecColor_R / 255.0f;
			float fg = (float)mInfo.SpecColor_G / 255.0f;
			float fb = (float)mInfo.SpecColor_B / 255.0f;
			float fa = (float)mInfo.SpecColor_A / 255.0f;
			Color col = new Color(fr, fg, fb, fa);
			mat.SetColor("_SpecColorCloth", col);
		}

		if (mat.HasProperty("_FresnelWeightAlphaC")) {
			Vector4 _col_FW = new Vector4((float)mInfo.FresnelWeight, (float)mInfo.FresnelAlpha, 0, 0);
			mat.SetVector("_FresnelWeightAlphaC", _col_FW);
		}

		if (mat.HasProperty("_Darkness")) {
			mat.SetFloat("_Darkness", (float)mInfo.ClothDark);
		}

		if (mat.HasProperty("_Lightness")) {
			mat.SetFloat("_Lightness", (float)mInfo.ClothLight);
		}

		if (mat.HasProperty("_ReflectAlpha")) {
			mat.SetFloat("_ReflectAlpha", (float)mInfo.ReflectAlpha);
		}

		if (mat.HasProperty("_ShininessCloth")) {
			mat.SetFloat("_ShininessCloth", (float)mInfo.SpecStrength);
		}
	}

	/// <summary>
	/// Applies the current SkinColor, which UpdateAspect resets before loading, to materials that
	/// expose the skin color property.
	/// </summary>
	public void UpdateMaterialSkinColor(Material mat)
	{
		if (null == mat) {
			return;
		}

		if (mat.HasProperty("_SkinColor")) {
			mat.SetColor("_SkinColor", SkinColor);
		}
	}

	/// <summary>
	/// Rebuilds the body. First it may swap the skeleton and reads skin color from the first skin
	/// slot, then it drops the old combined mesh and clears aspect slots 0 to 13. Next it walks
	/// each asset's parts, where type 1 is a material, type 2 a texture and anything else a mesh.
	/// Finally it merges all meshes into one renderer and updates ModelHigh from body and shoes.
	/// </summary>
	public void UpdateAspect(IList<PlayerControl.LoadingAsset> Assets)
	{
		// Transparent black remains the skin color unless the skin slot's put-on function sets
		// one.
		SkinColor = new Color(0f, 0f, 0f, 0f);
		for (int i = 0; i < Assets.Count; ++i) {
			PlayerControl.LoadingAsset LoadAsset = Assets[i];
			if (null == LoadAsset || null == LoadAsset.equip)
				continue;

			if (LoadAsset.iAspectId == EAvatarParts.Body) {
				TryReplaceNewBone(LoadAsset.equip.nAvatarID);
			} else if (LoadAsset.iAspectId == EAvatarParts.Skin_1 && null != LoadAsset.equip) {
				BaseAvatar SkinAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(LoadAsset.equip.nAvatarID);
				if (null != SkinAvatar && SkinAvatar.PutOnFunc != 0) {
					// Parses the avatar's put-on function with code 62, and its four params are
					// color bytes divided by 255.
					FuncParseData FuncData = FuncParse.ParseFunc(SkinAvatar.PutOnFunc, 62);
					if (null != FuncData) {
						SkinColor = new Color(FuncData.iParam1 / 255f, FuncData.iParam2 / 255f, FuncData.iParam3 / 255f, FuncData.iParam4 / 255f);
					}
				}
			}
		}

		List<SkinnedMeshRenderer> listCombineSkins = new List<SkinnedMeshRenderer>();
		List<GameObject> listCombineObjs = new List<GameObject>();

		if (null != m_PlayerSkinMesh && null != m_PlayerSkinMesh.sharedMesh) {
			UnityEngine.Object.DestroyImmediate(m_PlayerSkinMesh.sharedMesh);
		}

		// Only the first 14 aspect slots are cleared here; other slots are left to UpdateAttach
		// and DeleteAspect.
		for (int i = 0; i < 14; ++i) {
			m_PlayerAspects[i].DeleteAspect(gameObject);
		}

		int iBodyId = 0;
		int iShoesId = 0;
		for (int i = 0; i < Assets.Count; ++i) {
			PlayerControl.LoadingAsset LoadAsset = Assets[i];
			if (null == LoadAsset || null == LoadAsset.equip)
				continue;

			if (LoadAsset.AssetParts.Count < 1)
				continue;

			if (LoadAsset.iAspectId == EAvatarParts.Body) {
				iBodyId = LoadAsset.equip.nAvatarID;
			} else if (LoadAsset.iAspectId == EAvatarParts.Shoes) {
				iShoesId = LoadAsset.equip.nAvatarID;
			}

			PlayerControl.LoadingPart MeshPart = null;
			SkinnedMeshRenderer[] SkinMeshs = null;
			foreach (PlayerControl.LoadingPart Part in LoadAsset.AssetParts) {
				if (null == Part.AssetData || null == Part.AssetData.mainAsset)
					continue;

				// Materials and textures apply to the most recent mesh part with the same sub-part
				// index, and only when the material index fits its renderer array. Otherwise the
				// bundle is still recorded so DeleteAspect releases it.
				if (Part.iType == 1) {
					Material NewMat = null;
					Material OriginMat = null;
					if (null != MeshPart && MeshPart.iSubPartIndex == Part.iSubPartIndex && null != SkinMeshs && Part.iMaterialIndex < SkinMeshs.Length) {
						Material LoadMat = Part.AssetData.mainAsset as Material;
						if (null != LoadMat) {
							Renderer MatRenderer = SkinMeshs[Part.iMaterialIndex];
							OriginMat = LoadMat;
							NewMat = new Material(LoadMat);
							Performance.Instance.GetPlayerShader(NewMat);
							LoadEquipMaterialInfo(LoadAsset.equip.nAvatarID, NewMat);
							UpdateMaterialSkinColor(NewMat);
							// Reads the material back from the renderer so ModelMaterials holds
							// the same object the renderer uses, which SetEquipColor and the decal
							// code later edit.
							MatRenderer.material = NewMat;
							NewMat = MatRenderer.material;
							if (null != MatRenderer.materials && MatRenderer.materials.Length > 0) {
								MatRenderer.materials[0] = NewMat;
							}
						}
					}

					m_PlayerAspects[(int)LoadAsset.iAspectId].AddMaterialAsset(Part.AssetData, NewMat, OriginMat);
				} else if (Part.iType == 2) {
					if (null != MeshPart && MeshPart.iSubPartIndex == Part.iSubPartIndex && null != SkinMeshs && Part.iMaterialIndex < SkinMeshs.Length
						&& null != SkinMeshs[Part.iMaterialIndex].material) {
						Texture LoadTex = Part.AssetData.mainAsset as Texture;
						if (null != LoadTex) {
							Renderer MatRenderer = SkinMeshs[Part.iMaterialIndex];
							string szTexName = Part.szParam;
							if (MatRenderer.material.HasProperty(szTexName)) {
								MatRenderer.material.SetTexture(szTexName, LoadTex);
							}

							if (null != MatRenderer.materials && MatRenderer.materials.Length > 0 && MatRenderer.materials[0].HasProperty(szTexName)) {
								MatRenderer.materials[0].SetTexture(szTexName, LoadTex);
							}
						}
					}

					m_PlayerAspects[(int)LoadAsset.iAspectId].AddTextureAsset(Part.AssetData);
				} else {
					MeshPart = null;
					SkinMeshs = null;

					// The mesh object is only a source: its skinned renderers are merged below and
					// the object is destroyed afterwards.
					GameObject MeshObj = UnityEngine.Object.Instantiate(Part.AssetData.mainAsset) as GameObject;
					if (null == MeshObj) {
						PlayerAssetMgr.DeleteAsset(Part.AssetData, true);
						continue;
					}

					SkinnedMeshRenderer[] Skins = MeshObj.GetComponentsInChildren<SkinnedMeshRenderer>();
					if (null == Skins || Skins.Length < 1) {
						UnityEngine.Object.Destroy(MeshObj);
						PlayerAssetMgr.DeleteAsset(Part.AssetData, true);
						continue;
					}

					MeshPart = Part;
					SkinMeshs = Skins;
					for (int j = 0; j < Skins.Length; ++j) {
						Skins[j].useLightProbes = true;
						listCombineSkins.Add(Skins[j]);
					}

					listCombineObjs.Add(MeshObj);
					m_PlayerAspects[(int)LoadAsset.iAspectId].AddAspect(Part.AssetData, LoadAsset.equip.nAvatarID);
				}
			}
		}

		// After a skeleton swap this is null, so the renderer is taken from, or added to, the new
		// mesh object.
		if (null == m_PlayerSkinMesh) {
			if (null != m_PlayerMeshObj) {
				m_PlayerSkinMesh = m_PlayerMeshObj.GetComponent<SkinnedMeshRenderer>();
				if (null == m_PlayerSkinMesh) {
					m_PlayerSkinMesh = m_PlayerMeshObj.AddComponent<SkinnedMeshRenderer>();
				}
			} else {
				m_PlayerSkinMesh = gameObject.AddComponent<SkinnedMeshRenderer>();
			}
		}

		// Bones are matched by name under m_RootBone, which InitPlayerBones sets, so the skeleton
		// must already be in place.
		CombineSkinMesh(m_PlayerSkinMesh, listCombineSkins, m_RootBone);
		m_PlayerSkinMesh.quality = SkinQuality.Bone4;
		m_PlayerSkinMesh.useLightProbes = true;
		m_PlayerSkinMesh.castShadows = false;
		m_PlayerSkinMesh.receiveShadows = false;

		foreach (GameObject CombineObj in listCombineObjs) {
			UnityEngine.Object.DestroyImmediate(CombineObj);
		}

		ProcessModelHigh(iBodyId, iShoesId);

		GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
	}

	/// <summary>
	/// Resolves every bone of every skin by name under RootBone. If any bone is missing it logs and
	/// returns, leaving AddToSkin unchanged even for skins that matched. Each submesh becomes its
	/// own combine entry and materials are appended in the same order. With mergeSubMeshes false
	/// the result keeps one submesh per entry, and with useMatrices false no transforms are
	/// applied.
	/// </summary>
	void CombineSkinMesh(SkinnedMeshRenderer AddToSkin, List<SkinnedMeshRenderer> CombineSkins, Transform RootBone)
	{
		if (null == AddToSkin || CombineSkins.Count < 1)
			return;

		List<CombineInstance> listCombine = new List<CombineInstance>();
		List<BoneMerge> listBones = new List<BoneMerge>();
		List<Material> listMaterials = new List<Material>();
		List<BoneMerge> listCurBones = new List<BoneMerge>();
		bool bBoneMatch = true;
		for (int i = 0; i < CombineSkins.Count; ++i) {
			SkinnedMeshRenderer Skin = CombineSkins[i];
			bBoneMatch = true;
			listCurBones.Clear();

			if (Skin.bones.Length > 0) {
				for (int j = 0; j < Skin.bones.Length; ++j) {
					Transform Bone = FindChild(Skin.bones[j].name, RootBone);
					if (null != Bone) {
						BoneMerge Merge = new BoneMerge();
						Merge.Bone = Bone;
						Merge.bMerged = false;
						Merge.ParentName = string.Empty;
						listCurBones.Add(Merge);
					} else {
						ClientLog.Instance.LogErrorEx("Combine skin mesh, the mesh bone doesn't match : " + Skin.bones[j].name);
						bBoneMatch = false;
						break;
					}
				}
			}

			if (!bBoneMatch)
				return;

			if (listCurBones.Count > 0)
				listBones.AddRange(listCurBones);

			if (Skin.materials.Length > 0)
				listMaterials.AddRange(Skin.materials);

			for (int k = 0; k < Skin.sharedMesh.subMeshCount; ++k) {
				CombineInstance Combine = new CombineInstance();
				Combine.mesh = Skin.sharedMesh;
				Combine.subMeshIndex = k;
				listCombine.Add(Combine);
			}
		}

		if (listCombine.Count > 0) {
			AddToSkin.sharedMesh = new Mesh();
			AddToSkin.sharedMesh.CombineMeshes(listCombine.ToArray(), false, false);
			AddToSkin.materials = listMaterials.ToArray();

			List<Transform> listBoneTrans = new List<Transform>();
			for (int i = 0; i < listBones.Count; ++i) {
				listBoneTrans.Add(listBones[i].Bone);
			}

			AddToSkin.bones = listBoneTrans.ToArray();
		}
	}

	/// <summary>
	/// Replaces one slot's attachments. Meshes here stay as separate objects parented to bones,
	/// unlike UpdateAspect, which merges them. A MeshRenderer on the object takes precedence over
	/// skinned renderers for later material and texture parts.
	/// </summary>
	public void UpdateAttach(PlayerControl.LoadingAsset Asset)
	{
		if (null == Asset || null == Asset.equip)
			return;

		if (Asset.AssetParts.Count < 1)
			return;

		m_PlayerAspects[(int)Asset.iAspectId].DeleteAspect(gameObject);

		PlayerControl.LoadingPart MeshPart = null;
		SkinnedMeshRenderer[] SkinMeshs = null;
		MeshRenderer[] Meshs = null;
		foreach (PlayerControl.LoadingPart Part in Asset.AssetParts) {
			if (null == Part.AssetData)
				continue;

			if (Part.iType == 1) {
				Material NewMat = null;
				Material OriginMat = null;
				if (null != MeshPart && MeshPart.iSubPartIndex == Part.iSubPartIndex) {
					if (null != SkinMeshs && Part.iMaterialIndex < SkinMeshs.Length) {
						Material LoadMat = Part.AssetData.mainAsset as Material;
						if (null != LoadMat) {
							Renderer MatRenderer = SkinMeshs[Part.iMaterialIndex];
							OriginMat = LoadMat;
							NewMat = new Material(LoadMat);
							Performance.Instance.GetPlayerShader(NewMat);
							LoadEquipMaterialInfo(Asset.equip.nAvatarID, NewMat);
							UpdateMaterialSkinColor(NewMat);
							MatRenderer.material = NewMat;
							NewMat = MatRenderer.material;
							if (null != MatRenderer.materials && MatRenderer.materials.Length > 0) {
								MatRenderer.materials[0] = NewMat;
							}
						}
					} else if (null != Meshs && Part.iMaterialIndex < Meshs.Length) {
						Material LoadMat = Part.AssetData.mainAsset as Material;
						if (null != LoadMat) {
							Renderer MatRenderer = Meshs[Part.iMaterialIndex];
							OriginMat = LoadMat;
							NewMat = new Material(LoadMat);
							Performance.Instance.GetPlayerShader(NewMat);
							MatRenderer.material = NewMat;
							NewMat = MatRenderer.material;
							if (null != MatRenderer.materials && MatRenderer.materials.Length > 0) {
								MatRenderer.materials[0] = NewMat;
							}
						}
					}
				}

				m_PlayerAspects[(int)Asset.iAspectId].AddMaterialAsset(Part.AssetData, NewMat, OriginMat);
			} else if (Part.iType == 2) {
				if (null != MeshPart && MeshPart.iSubPartIndex == Part.iSubPartIndex) {
					Renderer MatRenderer = null;
					if (null != SkinMeshs && Part.iMaterialIndex < SkinMeshs.Length && null != SkinMeshs[Part.iMaterialIndex].material) {
						MatRenderer = SkinMeshs[Part.iMaterialIndex];
					} else if (null != Meshs && Part.iMaterialIndex < Meshs.Length && null != Meshs[Part.iMaterialIndex].material) {
						MatRenderer = Meshs[Part.iMaterialIndex];
					}

					if (null != MatRenderer) {
						Texture LoadTex = Part.AssetData.mainAsset as Texture;
						if (null != LoadTex) {
							ClientLog.Instance.LogEx("==> Player Texture Name InstanceId -- " + LoadTex.name.ToString() + " -- " + LoadTex.GetInstanceID());
							string szTexName = Part.szParam;
							if (MatRenderer.material.HasProperty(szTexName)) {
								MatRenderer.material.SetTexture(szTexName, LoadTex);
							}

							if (null != MatRenderer.materials && MatRenderer.materials.Length > 0 && MatRenderer.materials[0].HasProperty(szTexName)) {
								MatRenderer.materials[0].SetTexture(szTexName, LoadTex);
							}
						}
					}
				}

				m_PlayerAspects[(int)Asset.iAspectId].AddTextureAsset(Part.AssetData);
			} else {
				MeshPart = null;
				SkinMeshs = null;
				Meshs = null;

				GameObject AttachObj = UnityEngine.Object.Instantiate(Part.AssetData.mainAsset) as GameObject;
				if (null == AttachObj) {
					PlayerAssetMgr.DeleteAsset(Part.AssetData, true);
					continue;
				}

				MeshRenderer[] MeshRenders = AttachObj.GetComponentsInChildren<MeshRenderer>();
				if (null != MeshRenders && MeshRenders.Length > 0) {
					Meshs = MeshRenders;
					for (int i = 0; i < MeshRenders.Length; ++i) {
						MeshRenders[i].useLightProbes = true;
						MeshRenders[i].castShadows = false;
						MeshRenders[i].receiveShadows = false;
					}
				} else {
					SkinnedMeshRenderer[] Skins = AttachObj.GetComponentsInChildren<SkinnedMeshRenderer>();
					if (null == Skins) {
						UnityEngine.Object.Destroy(AttachObj);
						PlayerAssetMgr.DeleteAsset(Part.AssetData, true);
						continue;
					}

					SkinMeshs = Skins;
					for (int i = 0; i < Skins.Length; ++i) {
						Skins[i].quality = SkinQuality.Bone4;
						Skins[i].useLightProbes = true;
						Skins[i].castShadows = false;
						Skins[i].receiveShadows = false;
					}
				}

				Transform ChildBone = GetAttachBone(Asset.equip.nAvatarID, Part.iSubPartIndex);
				if (null == ChildBone) {
					ChildBone = gameObject.transform;
				}

				// A special attachment is parented to the player root and follows the bone's
				// position only, through SpecialParent in UpdateSpecialAttach.
				Transform SpecialParent = null;
				BaseAvatar AttachAvatar = m_ClientLoader.GetBaseAvatar(Asset.equip.nAvatarID);
				if (null != AttachAvatar && AttachAvatar.IsSpecialAttach()) {
					SpecialParent = ChildBone;
					ChildBone = gameObject.transform;
				}

				Transform AttachTrans = AttachObj.transform;
				AttachTrans.parent = ChildBone;
				AttachTrans.localPosition = Vector3.zero;
				AttachTrans.localRotation = Quaternion.identity;
				AttachTrans.localScale = Vector3.one;

				MeshPart = Part;
				m_PlayerAspects[(int)Asset.iAspectId].AddAttach(Part.AssetData, AttachObj, SpecialParent, Asset.equip.nAvatarID, m_eLayer, Part.iSubPartIndex, Asset.iAspectId);
			}
		}

		// Changing wings recomputes flight: height resets to 0, then rises and switches to clip
		// 106 if the new wing can fly, or falls back to the normal idle if 106 was playing.
		if (Asset.iAspectId == EAvatarParts.Wing) {
			FlyHeight = 0f;
			BaseAvatar WingAvatar = m_ClientLoader.GetBaseAvatar(Asset.equip.nAvatarID);
			if (null != WingAvatar) {
				if (WingAvatar.CanFly() && PlayerCanFly()) {
					FlyHeight = m_ClientLoader.GetWingFlyHeight();
					if (!IsPlayingAnim(106))
						PlayFlyIdle();
				} else if (IsPlayingAnim(106)) {
					PlayNormalIdle();
				}
			}
		}

		GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
	}

	/// <summary>
	/// Adds the body and shoes extra heights and divides by 1000; missing avatars add nothing.
	/// Example: 20 + 35 gives 0.055.
	/// </summary>
	void ProcessModelHigh(int iBodyId, int iShoesId)
	{
		ModelHigh = 0f;

		BaseAvatar Body = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(iBodyId);
		BaseAvatar Shoes = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(iShoesId);
		int iExtHeight = 0;
		if (null != Body)
			iExtHeight += Body.ShoesExtHeight;

		if (null != Shoes)
			iExtHeight += Shoes.ShoesExtHeight;

		if (0 != iExtHeight)
			ModelHigh = iExtHeight / 1000f;
	}

	/// <summary>
	/// Parents a particle object to a named bone, searching the slot's attachment objects first,
	/// then the whole player, then falling back to the root. An unknown avatar releases the
	/// particle bundle. With bClearAttach the slot is emptied first, so the search can only find
	/// player bones.
	/// </summary>
	public void AddEquipEffect(int iAvatarId, AssetBundle Asset, GameObject Obj, string szBoneName, bool bClearAttach)
	{
		BaseAvatar Avatar = m_ClientLoader.GetBaseAvatar(iAvatarId);
		if (null == Avatar) {
			ParticleAssetMgr.DeleteAsset(Asset, true);
			return;
		}

		int iPart = (int)Avatar.ePart;
		if (bClearAttach) {
			m_PlayerAspects[iPart].DeleteAspect(gameObject);
		}

		Transform ParentBone = null;
		for (int i = 0; i < m_PlayerAspects[iPart].AttachObjects.Count; ++i) {
			AttachObjInst Attach = m_PlayerAspects[iPart].AttachObjects[i];
			if (null == Attach.Obj)
				continue;

			ParentBone = FindChild(szBoneName, Attach.Obj.transform);
			if (null != ParentBone)
				break;
		}

		if (null == ParentBone) {
			ParentBone = FindChild(szBoneName, gameObject.transform);
		}

		if (null == ParentBone) {
			ParentBone = gameObject.transform;
		}

		Transform SpecialParent = null;
		if (Avatar.IsSpecialAttach()) {
			SpecialParent = ParentBone;
			ParentBone = gameObject.transform;
		}

		Transform ParticleTrans = Obj.transform;
		ParticleTrans.parent = ParentBone;
		ParticleTrans.localPosition = Vector3.zero;
		ParticleTrans.localRotation = Quaternion.identity;
		ParticleTrans.localScale = Vector3.one;

		m_PlayerAspects[iPart].AddParticle(iAvatarId, Asset, Obj, SpecialParent, m_eLayer, szBoneName, Avatar.ePart);
	}

	public void AddAttachAnim(int iPart, AssetBundle Asset, ParamData paramData)
	{
		m_PlayerAspects[iPart].AddAttachAnim(Asset, paramData);
	}

	public void DeleteAspect(EAvatarParts eAspectId)
	{
		m_PlayerAspects[(int)eAspectId].DeleteAspect(gameObject);
	}

	/// <summary>
	/// From Resve1 to the last part: attachments are toggled only for parts listed in
	/// IsAttachHideByLow, particles for every part.
	/// </summary>
	public void ActiveAttachAndParticle(bool bActive)
	{
		for (int i = (int)EAvatarParts.Resve1; i < (int)EAvatarParts.Total; ++i) {
			PlayerAspect CurAspect = m_PlayerAspects[i];
			if (null == CurAspect || CurAspect.iAvatarId == 0)
				continue;

			if (IsAttachHideByLow((EAvatarParts)i)) {
				CurAspect.ActiveAspect(bActive);
			}

			if (IsParticleHideByLow((EAvatarParts)i)) {
				CurAspect.ActiveParticles(bActive);
			}
		}
	}

	/// <summary>
	/// Releases everything the player loaded: the foot effect root, every clip through
	/// AnimationClipManager, the combined mesh, all aspect slots and the combo and perfect effects.
	/// </summary>
	public void DeletePlayerAssets()
	{
		if (null != m_objFootEffect) {
			UnityEngine.Object.Destroy(m_objFootEffect);
		}

		if (null != m_PlayerAnimation) {
			foreach (AnimationState State in m_PlayerAnimation) {
				if (null != State && null != State.clip) {
					AnimationClipManager.Instance.DeleteAnimClip(State.clip.name);
				}
			}
		}

		if (null != m_PlayerSkinMesh && null != m_PlayerSkinMesh.sharedMesh) {
			UnityEngine.Object.DestroyImmediate(m_PlayerSkinMesh.sharedMesh);
		}

		foreach (PlayerAspect CurAspect in m_PlayerAspects) {
			CurAspect.DeleteAspect(gameObject);
		}

		DestoryFootEffect();

		GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
	}

	/// <summary>
	/// Drops the combined mesh and aspect slots 0 to 13 but keeps clips and the foot effect.
	/// </summary>
	public void DeleteSkinAssets()
	{
		if (null != m_PlayerSkinMesh && null != m_PlayerSkinMesh.sharedMesh) {
			UnityEngine.Object.DestroyImmediate(m_PlayerSkinMesh.sharedMesh);
		}

		for (int i = 0; i < 14; ++i) {
			m_PlayerAspects[i].DeleteAspect(gameObject);
		}
	}

	/// <summary>
	/// Writes the hue value into every material of the combined mesh that exposes it.
	/// </summary>
	public void SetModelColorHValue(float fValue)
	{
		if (null == m_PlayerSkinMesh)
			return;

		if (null != m_PlayerSkinMesh.materials) {
			foreach (Material Mat in m_PlayerSkinMesh.materials) {
				if (Mat.HasProperty("_HValue")) {
					Mat.SetFloat("_HValue", fValue);
				}
			}
		}
	}

	/// <summary>
	/// Picks skeleton SpecialBoneIndex when it is above 1, otherwise the player's sex. Example:
	/// index 0 with sex 1 gives 1, and index 3 gives 3. If that skeleton is already in use or
	/// cannot be created nothing changes.
	/// </summary>
	void TryReplaceNewBone(int iBodyAvatarId)
	{
		BaseAvatar Body = m_ClientLoader.GetBaseAvatar(iBodyAvatarId);
		if (null == Body) {
			return;
		}

		int iSelBone = Body.SpecialBoneIndex > 1 ? Body.SpecialBoneIndex : PlayerSex;
		if (iSelBone == m_CurBoneIndex) {
			return;
		}

		GameObject NewBone = GlobalScriptInstanceMgr.Instance._PlayerControl.GetNudePlayer(iSelBone);
		if (null == NewBone) {
			return;
		}

		DeleteSkinAssets();

		string szCurAnimName = string.Empty;
		// Empties the new skeleton's clips, then copies every clip from the old component under
		// the same names, so the reference counts in m_listLoadedAnims stay valid, and remembers
		// the heaviest playing clip to resume.
		if (null != m_PlayerAnimation && null != NewBone.animation) {
			if (NewBone.animation.GetClipCount() > 0) {
				int iPreClipCount = NewBone.animation.GetClipCount();
				while (iPreClipCount > 0) {
					foreach (AnimationState _AnimState in NewBone.animation) {
						if ((null != _AnimState.clip))
							NewBone.animation.RemoveClip(_AnimState.clip);
						else
							NewBone.animation.RemoveClip(_AnimState.name);

						break;
					}

					int iCurClipCount = NewBone.animation.GetClipCount();
					if (iCurClipCount == iPreClipCount)
						break;

					iPreClipCount = iCurClipCount;
				}
			}

			float fMaxWeight = 0.0f;
			foreach (AnimationState State in m_PlayerAnimation) {
				if (State.enabled && State.weight > fMaxWeight) {
					szCurAnimName = State.name;
					fMaxWeight = State.weight;
				}

				if (null != State.clip)
					NewBone.animation.AddClip(State.clip, State.name);
			}
		} else if (null != m_PlayerAnimation) {
			//Animation动作文件，都加载在这里
			foreach (AnimationState State in m_PlayerAnimation) {
				if (null != State && null != State.clip) {
					AnimationClipManager.Instance.DeleteAnimClip(State.clip.name);
				}
			}
		}

		Vector3 CurPos = Vector3.zero;
		Vector3 CurScale = Vector3.one;
		Quaternion CurRotate = Quaternion.identity;
		GameObject PreparedDeleteObj = null;
		// The new skeleton takes the old one's local position, scale, rotation and layer; the old
		// one is detached now and destroyed only after the switch is complete.
		if (null != m_PlayerMeshObj) {
			CurPos = m_PlayerMeshObj.transform.localPosition;
			CurScale = m_PlayerMeshObj.transform.localScale;
			CurRotate = m_PlayerMeshObj.transform.localRotation;
			PreparedDeleteObj = m_PlayerMeshObj;

			PreparedDeleteObj.transform.parent = null;
		}

		NewBone.transform.parent = gameObject.transform;
		NewBone.transform.localPosition = CurPos;
		NewBone.transform.localScale = CurScale;
		NewBone.transform.localRotation = CurRotate;
		NewBone.layer = gameObject.layer;

		m_CurBoneIndex = iSelBone;
		m_PlayerMeshObj = NewBone;
		m_PlayerAnimation = NewBone.animation;
		// Cleared so the next UpdateAspect finds or adds the renderer on the new mesh object.
		m_PlayerSkinMesh = null;

		// Attachments still hang on bones of the old skeleton, so they are moved before the old
		// object is destroyed.
		ResetAttachParent();

		InitPlayerBones();

		if (!string.IsNullOrEmpty(szCurAnimName) && null != m_PlayerAnimation) {
			m_PlayerAnimation.Play(szCurAnimName);
		}

		if (null != PreparedDeleteObj) {
			UnityEngine.Object.DestroyImmediate(PreparedDeleteObj);
		}

		GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
	}

	/// <summary>
	/// Re-finds each attachment's bone and each particle's named bone on the current hierarchy,
	/// using the same search order and special-parent rule as UpdateAttach and AddEquipEffect.
	/// </summary>
	void ResetAttachParent()
	{
		for (int i = (int)EAvatarParts.Resve1; i < (int)EAvatarParts.Total; ++i) {
			PlayerAspect CurAspect = m_PlayerAspects[i];
			if (null == CurAspect || CurAspect.iAvatarId == 0)
				continue;

			BaseAvatar CurAvatar = m_ClientLoader.GetBaseAvatar(CurAspect.iAvatarId);
			if (null == CurAvatar)
				continue;

			if (CurAspect.AttachObjects.Count > 0) {
				for (int j = 0; j < CurAspect.AttachObjects.Count; ++j) {
					AttachObjInst Inst = CurAspect.AttachObjects[j];
					if (null == Inst.Obj)
						continue;

					Transform ChildBone = GetAttachBone(CurAspect.iAvatarId, Inst.iSubPartIndex);
					if (null == ChildBone) {
						ChildBone = transform;
					}

					Transform SpecialParent = null;
					if (CurAvatar.IsSpecialAttach()) {
						SpecialParent = ChildBone;
						ChildBone = transform;
					}

					Transform AttachTrans = Inst.Obj.transform;
					AttachTrans.parent = ChildBone;
					Inst.SpecialParent = SpecialParent;
					AttachTrans.localPosition = Vector3.zero;
					AttachTrans.localRotation = Quaternion.identity;
					AttachTrans.localScale = Vector3.one;
				}
			}

			if (null != CurAspect.AttachParticles && CurAspect.AttachParticles.Count > 0) {
				for (int j = 0; j < CurAspect.AttachParticles.Count; ++j) {
					AttachObjInst Inst = CurAspect.AttachParticles[j];
					if (null == Inst.Obj)
						continue;

					Transform ParentBone = null;
					for (int k = 0; k < CurAspect.AttachObjects.Count; k++) {
						AttachObjInst Attach = CurAspect.AttachObjects[k];
						if (null == Attach.Obj)
							continue;

						ParentBone = FindChild(Inst.ParentBone, Attach.Obj.transform);
						if (null != ParentBone)
							break;
					}

					if (null == ParentBone) {
						ParentBone = FindChild(Inst.ParentBone, gameObject.transform);
					}

					if (null == ParentBone) {
						ParentBone = transform;
					}

					Transform SpecialParent = null;
					if (CurAvatar.IsSpecialAttach()) {
						SpecialParent = ParentBone;
						ParentBone = transform;
					}

					Transform ParticleTrans = Inst.Obj.transform;
					ParticleTrans.parent = ParentBone;
					Inst.SpecialParent = SpecialParent;
					ParticleTrans.localPosition = Vector3.zero;
					ParticleTrans.localRotation = Quaternion.identity;
					ParticleTrans.localScale = Vector3.one;
				}
			}
		}
	}

	/// <summary>
	///更新玩家换装的附加绑定点
	/// </summary>
	void UpdateSpecialAttach()
	{
		if (null == m_PlayerAspects || null == m_PlayerAspects[0])
			return;

		float fBodyTopY = 0.0f;
		float fBodyHigh = 0.0f;
		if (null != m_PlayerSkinMesh) {
			fBodyHigh = m_PlayerSkinMesh.bounds.size.y;
			fBodyTopY = m_PlayerSkinMesh.bounds.max.y;
		}

		for (int i = (int)EAvatarParts.Resve1; i < (int)EAvatarParts.Total; ++i) {
			PlayerAspect CurAspect = m_PlayerAspects[i];
			if (null == CurAspect || CurAspect.iAvatarId == 0)
				continue;

			if (CurAspect.AttachObjects.Count > 0) {
				for (int j = 0; j < CurAspect.AttachObjects.Count; ++j) {
					AttachObjInst Inst = CurAspect.AttachObjects[j];

					if (null == Inst.Obj)
						continue;

					if (null != Inst.SpecialParent) {
						Inst.Obj.transform.position = Inst.SpecialParent.position;
					}

					if (i != (int)EAvatarParts.Resve1 && i != (int)EAvatarParts.Head) {
						float fAspectTopY = 0.0f;
						if (null != Inst.ObjRenderer) {
							fAspectTopY += Inst.ObjRenderer.bounds.max.y;
						}

						if (fAspectTopY > fBodyTopY && null != m_PlayerSkinMesh) {
							fBodyHigh = Inst.ObjRenderer.bounds.max.y - m_PlayerSkinMesh.bounds.min.y;
						}
					}
				}
			}

			if (null != CurAspect.AttachParticles && CurAspect.AttachParticles.Count > 0) {
				for (int j = 0; j < CurAspect.AttachParticles.Count; ++j) {
					AttachObjInst Inst = CurAspect.AttachParticles[j];

					if (null == Inst.Obj || null == Inst.SpecialParent)
						continue;

					Inst.Obj.transform.position = Inst.SpecialParent.position;
				}
			}
		}

		PlayerAspect HeadAspect = m_PlayerAspects[(int)EAvatarParts.Resve1];
		if (null != HeadAspect && HeadAspect.iAvatarId != 0) {
			if (HeadAspect.AttachObjects.Count > 0) {
				for (int j = 0; j < HeadAspect.AttachObjects.Count; ++j) {
					AttachObjInst Inst = HeadAspect.AttachObjects[j];

					if (null == Inst.Obj)
						continue;

					Inst.Obj.transform.position = new Vector3(Inst.Obj.transform.position.x, gameObject.transform.position.y + fBodyHigh, Inst.Obj.transform.position.z);
				}
			}

			if (null != HeadAspect.AttachParticles && HeadAspect.AttachParticles.Count > 0) {
				for (int j = 0; j < HeadAspect.AttachParticles.Count; ++j) {
					AttachObjInst Inst = HeadAspect.AttachParticles[j];

					if (null == Inst.Obj)
						continue;

					Inst.Obj.transform.position = new Vector3(Inst.Obj.transform.position.x, gameObject.transform.position.y + fBodyHigh, Inst.Obj.transform.position.z);
				}
			}
		}
	}

	public bool CanCheckEquipDownload()
	{
		return m_CanCheckEquipDownload;
	}

	public int TotalDownloadEquipCount
	{
		get
		{
			return m_iTotalDownEquipCount;
		}
	}

	/// <summary>
	/// Creates the 14 slot objects on first use only.
	/// </summary>
	void InitDownloadEquips()
	{
		if (m_InitedDownEquip) {
			return;
		}

		m_InitedDownEquip = true;

		for (int i = 0; i < 14; ++i) {
			m_DownloadEquips[i] = new DownloadEquips();
		}
	}

	/// <summary>
	/// Needs at least 14 entries. Effect particles are downloaded alongside with no callback. A
	/// slot that is empty or already local is marked done; otherwise each missing file name is
	/// counted and downloaded. If no file is missing no callback fires, so the rebuild in
	/// EquipDownloadCallback does not run.
	/// </summary>
	public void RequireDownloadEquips(AvatarEquip[] Equips, AssetLoader.AssetDownloadProgress DownProgress)
	{
		if (null == Equips || Equips.Length < 14)
			return;

		InitDownloadEquips();

		m_iCurDownEquipCount = 0;
		m_iTotalDownEquipCount = 0;
		BaseAvatar Avatar = null;
		ClientDataLoader ClientLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
		PlayerControl Control = GlobalScriptInstanceMgr.Instance._PlayerControl;
		for (int i = 0; i < 14; ++i) {
			//有些服装，会有特效，在这同时加载特效
			if (Equips[i] != null && Equips[i].nAvatarID != 0) {
				Avatar = ClientLoader.GetBaseAvatar(Equips[i].nAvatarID);
				if (null != Avatar) {
					if (Avatar.nEffects != 0) {
						ParticleTabLine PLline = ClientLoader.GetParData(Avatar.nEffects);
						if (PLline != null && !AssetDownloader.IsFileExistLocal(PLline.M_szPKGName, AssetLoader.EAssetType.ASSET_PARTICLE))
							AssetLoader.DownloadAsset(PLline.M_szPKGName, AssetLoader.EAssetType.ASSET_PARTICLE, ParamData.Empty);
					}
				}
			}

			m_DownloadEquips[i].Clear();
			if (null == Equips[i] || Equips[i].nAvatarID == 0 || Control.IsModelFileExistsLocal(Equips[i].nAvatarID, m_DownloadEquips[i].listDownloadName)) {
				m_DownloadEquips[i].bDownloaded = true;
				m_DownloadEquips[i].bDownloadError = false;
				m_DownloadEquips[i].ae = Equips[i];
			} else {
				m_DownloadEquips[i].bDownloaded = false;
				m_DownloadEquips[i].bDownloadError = false;
				m_DownloadEquips[i].ae = Equips[i];
				foreach (string szName in m_DownloadEquips[i].listDownloadName) {
					++m_iTotalDownEquipCount;
					AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_PLAYER, EquipDownloadCallback, DownProgress, ParamData.Empty);
				}
			}
		}
	}

	/// <summary>
	/// Starts downloads for one attachment's particle and loop animation, then its model files. An
	/// avatar already pending or fully local returns early, and in both cases
	/// AttachDownloadCallback is never reached.
	/// </summary>
	public void RequireDownloadAttach(AvatarEquip equip, AssetLoader.AssetDownloadProgress DownProgress)
	{
		int iAvatarId = 0;
		if (null != equip)
			iAvatarId = equip.nAvatarID;

		ClientDataLoader ClientLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
		BaseAvatar Avatar = ClientLoader.GetBaseAvatar(iAvatarId);
		if (null == Avatar)
			return;

		//需要下载拖尾TGA
		if (Avatar.nEffects != 0) {
			ParticleTabLine PLline = ClientLoader.GetParData(Avatar.nEffects);
			if (PLline != null && !AssetDownloader.IsFileExistLocal(PLline.M_szPKGName, AssetLoader.EAssetType.ASSET_PARTICLE))
				AssetLoader.DownloadAsset(PLline.M_szPKGName, AssetLoader.EAssetType.ASSET_PARTICLE, ParamData.Empty);
		}

		if (Avatar.AvatarLoopAct != 0) {
			string szName = ClientLoader.GetAnimName(GetAnimTabType(), Avatar.AvatarLoopAct);
			if (PlayerAssetMgr.IsValidAssetName(szName) && !AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_PLAYER))
				AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_PLAYER, ParamData.Empty);
		}

		if (ExistsDownloadingAttach(iAvatarId))
			return;

		PlayerControl Control = GlobalScriptInstanceMgr.Instance._PlayerControl;
		List<string> listDownloadName = new List<string>();
		if (Control.IsModelFileExistsLocal(iAvatarId, listDownloadName))
			return;

		DownloadEquips NewDownload = new DownloadEquips();
		NewDownload.ae = equip;
		NewDownload.bDownloaded = false;
		NewDownload.bDownloadError = false;
		NewDownload.listDownloadName = listDownloadName;
		m_DownloadAttachs.Add(NewDownload);

		foreach (string szName in listDownloadName) {
			AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_PLAYER, AttachDownloadCallback, DownProgress, new ParamData(iAvatarId));
		}
	}

	/// <summary>
	/// Empties all 14 download slots, creating them first if needed.
	/// </summary>
	public void ClearDownloadEquip()
	{
		InitDownloadEquips();

		for (int i = 0; i < 14; ++i) {
			m_DownloadEquips[i].Clear();
		}
	}

	bool ExistsDownloadingAttach(int iAvatarId)
	{
		foreach (DownloadEquips Equip in m_DownloadAttachs) {
			if (null == Equip.ae)
				continue;

			if (Equip.ae.nAvatarID == iAvatarId) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Download progress fills half the bar. Example: 3 of 6 files gives 0.25. The finished name is
	/// removed from every slot that lists it and errors are ORed in. Once every non-empty slot is
	/// done, error slots are emptied, the rest become the shown avatars, and the controller
	/// rebuilds the player with the check flag held false.
	/// </summary>
	void EquipDownloadCallback(bool bDownloadError, ParamData Param)
	{
		++m_iCurDownEquipCount;
		if (m_iTotalDownEquipCount > 0)
			LoadAspectProgress = Mathf.Min(0.5f, (float)m_iCurDownEquipCount / (float)m_iTotalDownEquipCount * 0.5f);

		if (null == m_DownloadEquips)
			return;

		foreach (DownloadEquips DownEquip in m_DownloadEquips) {
			if (null == DownEquip)
				continue;

			if (DownEquip.bDownloaded || null == DownEquip.ae || DownEquip.listDownloadName.Count < 1)
				continue;

			if (DownEquip.ae.nAvatarID == 0)  //服装槽是空的
				continue;

			foreach (string szName in DownEquip.listDownloadName) {
				if (null == szName)
					continue;

				if (szName == Param.szAssetName) {
					DownEquip.listDownloadName.Remove(szName);
					DownEquip.bDownloadError = DownEquip.bDownloadError || bDownloadError;
					break;
				}
			}

			if (DownEquip.listDownloadName.Count < 1) {
				DownEquip.bDownloaded = true;
			}
		}

		bool bAllCheckOver = true;
		foreach (DownloadEquips DownEquip in m_DownloadEquips) {
			if (null == DownEquip.ae)
				continue;

			if (0 != DownEquip.ae.nAvatarID && !DownEquip.bDownloaded) {
				bAllCheckOver = false;
				break;
			}
		}

		if (bAllCheckOver) {
			for (int i = 0; i < 14; ++i) {
				if (!m_DownloadEquips[i].bDownloadError) {
					if (null != m_DownloadEquips[i].ae) {
						SetShowAvatar((EAvatarParts)i, m_DownloadEquips[i].ae.nAvatarID, m_DownloadEquips[i].ae.m_DiyData);
					}
				} else {
					SetShowAvatar((EAvatarParts)i, 0, null);
				}
			}

			m_CanCheckEquipDownload = false;
			GlobalScriptInstanceMgr.Instance._PlayerControl.ChangePlayerAllAspect(this);

			m_CanCheckEquipDownload = true;
		}
	}

	/// <summary>
	/// Finds the pending entry with this avatar id and removes the finished name. When the last
	/// file arrives without error the controller updates that one part, and the entry is dropped
	/// either way. It returns right after the removal, so the changed list is not enumerated
	/// further.
	/// </summary>
	void AttachDownloadCallback(bool bDownloadError, ParamData Param)
	{
		if (null == m_DownloadAttachs)
			return;

		foreach (DownloadEquips DownAttach in m_DownloadAttachs) {
			if (null == DownAttach)
				continue;

			int iAttachId = 0;
			if (null != DownAttach.ae)
				iAttachId = DownAttach.ae.nAvatarID;

			if (iAttachId != Param.iParam)
				continue;

			DownAttach.bDownloadError = DownAttach.bDownloadError || bDownloadError;
			foreach (string szName in DownAttach.listDownloadName) {
				if (szName.Equals(Param.szAssetName)) {
					DownAttach.listDownloadName.Remove(szName);
					if (DownAttach.listDownloadName.Count < 1) {
						if (!DownAttach.bDownloadError) {
							BaseAvatar aInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(Param.iParam);
							if (null != aInfo) {
								GlobalScriptInstanceMgr.Instance._PlayerControl.UpdatePlayerAttach(this, aInfo.ePart, DownAttach.ae);
							}
						}
						m_DownloadAttachs.Remove(DownAttach);
					}
					return;
				}
			}
		}
	}

	/// <summary>
	/// Disabling and re-enabling restarts the component. It then replays the first state in
	/// enumeration order with weight above 0, not the heaviest, and restarts attachment animations
	/// in every slot from Resve1 up.
	/// </summary>
	public void ResetPlayerAnimations()
	{
		if (m_PlayerAnimation != null) {
			m_PlayerAnimation.enabled = false;
			m_PlayerAnimation.enabled = true;

			float time = 0.0f;
			AnimationState currentState = null;

			foreach (AnimationState state in m_PlayerAnimation) {
				if(null != state && state.weight > time) {
					currentState = state;
					break;
				}
			}

			if (null != currentState) {
				m_PlayerAnimation.Play(currentState.name);
			}
		}

		for (int i = (int)EAvatarParts.Resve1; i < (int)EAvatarParts.Total; ++i) {
			PlayerAspect CurAspect = m_PlayerAspects[i];
			if (null != CurAspect) {
				CurAspect.ResetAnimations();
			}
		}
	}

	/// <summary>
	/// Restores every slot's materials to their original shader choice.
	/// </summary>
	public void ResetMaterialShader()
	{
		for (int i = 0; i < (int)EAvatarParts.Total; ++i) {
			PlayerAspect CurAspect = m_PlayerAspects[i];
			if (null != CurAspect) {
				CurAspect.ResetMaterialShader();
			}
		}
	}

	void CheckGuildLogoMtrl()
	{
		IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
		string strLogo = reader.GetString("Guild", "LogoMtrlName", "g_clothes_g_");
	}

	/*=================
	 *		好友系统信息
	 *================*/
	#region FriendSystemInfo

	public int FriendType
	{
		get
		{
			return m_FriendType;
		}
		set
		{
			m_FriendType = value;
		}
	}

	public string ScoreBindMail
	{
		get
		{
			return m_strScoreBindMail;
		}
		set
		{
			m_strScoreBindMail = value;
		}
	}
	public int VipLvl
	{
		get
		{
			return m_iVipLvl;
		}
		set
		{
			m_iVipLvl = value;
			EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLEVEL, null);
		}
	}

	public int TotalRecharge
	{
		get
		{
			return m_iTotalRecharge;
		}
		set
		{
			m_iTotalRecharge = value;
		}
	}

	//装饰头像的ID;
	public short TagID
	{
		get
		{
			return m_sTagID;
		}
		set
		{
			m_sTagID = value;
		}
	}

	public string GuildName
	{
		get
		{
			return m_szGuildName;
		}
		set
		{
			m_szGuildName = value;
		}
	}

	public Int64 GuildId
	{
		get
		{
			return m_nGuildId;
		}
		set
		{
			m_nGuildId = value;
		}
	}
	/// <summary>
	/// False without rights data; otherwise tests the right's bit in VipFunc.
	/// </summary>
	public bool IsDiamondMemberRight(EDiamondMemberRight eType)
	{
		if (null == m_vipRight)
			return false;

		return IsDiamondMemberRight(m_vipRight.VipFunc, eType);
	}

	/// <summary>
	/// Bit test: eType 3 gives mask 8, so VipFunc 12 (binary 1100) has the right and 4 does not.
	/// </summary>
	public static bool IsDiamondMemberRight(int nValue, EDiamondMemberRight eType)
	{
		int nPos = (int)eType;
		int nMask = 1 << nPos;
		if ((nValue & nMask) == nMask)
			return true;

		return false;
	}

	public ZenmeTec.VipRight VIPRight
	{
		get
		{
			return m_vipRight;
		}
		set
		{
			m_vipRight = value;
		}
	}

	public int VipDiamond
	{
		get
		{
			return m_nVipDiamond;
		}
		set
		{
			m_nVipDiamond = value;
		}
	}

	/// <summary>
	/// The low 16 bits of VipDiamond mark current memberships. Example: eVipDiamond 2 tests mask 4.
	/// </summary>
	public bool IsDiamondMember(ZenmeTec.VipDiamond eVipDiamond)
	{
		int type = 1 << (int)eVipDiamond;
		if ((VipDiamond & type) != type)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The same membership 16 bits higher marks a past one. Example: eVipDiamond 2 tests 1 &lt;&lt;
	/// 18.
	/// </summary>
	public bool IsPastDiamondMember(ZenmeTec.VipDiamond eVipDiamond)
	{
		int type = 1 << ((int)eVipDiamond + 16);
		if ((VipDiamond & type) != type)
		{
			return false;
		}
		return true;
	}

	public int VipExpireTime
	{
		get
		{
			return m_VipExpireTime;
		}
		set
		{
			m_VipExpireTime = value;
		}
	}

	public int VipLivenessLvl
	{
		get
		{
			return m_iVipLivenessLvl;
		}
		set
		{
			m_iVipLivenessLvl = value;
			EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLIVENESSLVLANDEXP, null);
		}
	}

	public int VipLivenessExp
	{
		get
		{
			return m_iVipLivenessExp;
		}
		set
		{
			m_iVipLivenessExp = value;
			EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLIVENESSLVLANDEXP, null);
		}
	}

	/// <summary>
	/// True below CommonHeader.FRESHMAN_LIMIT.
	/// </summary>
	public bool IsFreshman
	{
		get
		{
			if (Level < CommonHeader.FRESHMAN_LIMIT)
				return true;
			return false;
		}
	}
	#endregion

	public float LoadAspectProgress
	{
		get
		{
			return m_fLoadAssetProgress;
		}
		set
		{
			m_fLoadAssetProgress = value;
		}
	}

	public void Visiable(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
	public byte StatureStage
	{
		get
		{
			return m_byStatureStage;
		}
		// Any stage resets the scale to one, so the stage value does not change the model's size
		// here.
		set
		{
			m_byStatureStage = value;
			PlayerScale = Vector3.one;
		}
	}

	public Vector3 PlayerScale
	{
		set
		{
			gameObject.transform.localScale = value;
		}
		get
		{
			return gameObject.transform.localScale;
		}
	}

	public short Level
	{
		get
		{
			return m_sLevel;
		}
		// Negative values are stored as 0, as in the other counters below.
		set
		{
			m_sLevel = value < 0 ? (short)0 : value;
		}
	}

	public int Exp
	{
		get
		{
			return m_iExp;
		}
		set
		{
			m_iExp = value < 0 ? 0 : value;
		}
	}

	public int Cup
	{
		get
		{
			return m_iCup;
		}
		set
		{
			m_iCup = value < 0 ? 0 : value;
		}
	}

	public Int64 Popularity
	{
		get
		{
			return m_iPopularity;
		}
		set
		{
			m_iPopularity = value < 0 ? 0 : value;
		}
	}
	public int ChatPopularityLev
	{
		get
		{
			return m_nPopularityLev;
		}
		set
		{
			m_nPopularityLev = value;
		}
	}
	/// <summary>
	/// Backed by m_iGlamour; negative values are stored as 0.
	/// </summary>
	public int Score
	{
		get
		{
			return m_iGlamour;
		}
		set
		{
			m_iGlamour = value < 0 ? 0 : value;
		}
	}
	public int Riches
	{
		get
		{
			return m_nRiches;
		}
		set
		{
			m_nRiches = value < 0 ? 0 : value;
		}
	}

	public ZenmeTec.Constellation Constellation
	{
		get
		{
			return m_eConstellation;
		}
		set
		{
			m_eConstellation = value;
		}
	}

	public ZenmeTec.LuckDay LuckDay
	{
		get
		{
			return m_eLuckDay;
		}
		set
		{
			m_eLuckDay = value;
		}
	}

	public byte PlayerSex
	{
		get
		{
			return m_Sex;
		}
		set
		{
			m_Sex = value;
		}
	}

	public string HeadIconId
	{
		get
		{
			return m_headIconId;
		}
		set
		{
			m_headIconId = value;
		}
	}

	public Color SkinColor
	{
        get
        {
            return m_SkinColor;
        }
        set
        {
            m_SkinColor = value;
        }
	}

	/// <summary>
	/// Byte layout from low to high is red, green, blue, alpha, each divided by 255. Example:
	/// 0x80FF0000 gives r 0, g 0, b 1 and a about 0.502. The 0xFF masks keep the sign bit of a
	/// negative int out of alpha.
	/// </summary>
	static public Color GetSkinColorFromInt(int iCol)
	{
		float fc = 1.0f / 255.0f;
		Color nc = Color.black;
		nc.a = fc * ((iCol >> 24) & 0xFF);
		nc.b = fc * ((iCol >> 16) & 0xFF);
		nc.g = fc * ((iCol >> 8) & 0xFF);
		nc.r = fc * ((iCol) & 0xFF);

		return nc;
	}


	//装扮相关
	#region
	public void SetColliderActive(bool bActive)
	{
		// Only toggles the collider object found by InitPlayerBones; nothing happens before that.
		if (null != m_Collider && null != m_Collider.gameObject) {
			m_Collider.gameObject.SetActive(bActive);
		}
	}

	/// <summary>
	/// 获取会员装扮
	/// </summary>
	public Dictionary<byte, int> GetVipDecal()
	{
		return m_dicVipDecal;
	}

	/// <summary>
	/// 0 when the dictionary is missing or has no entry for the style.
	/// </summary>
	public int GetVipDecal(EVipResStyle eStyle)
	{
		if (null == m_dicVipDecal || !m_dicVipDecal.ContainsKey((byte)eStyle))
			return 0;

		return m_dicVipDecal[(byte)eStyle];
	}

	/// <summary>
	/// Overwrites or adds the style's id in the existing dictionary; a null dictionary is left
	/// null.
	/// </summary>
	public void SetVipDecal(EVipResStyle eStyle, int iId)
	{
		if (null == m_dicVipDecal)
			return;

		if (m_dicVipDecal.ContainsKey((byte)eStyle)) {
			m_dicVipDecal[(byte)eStyle] = iId;
		} else {
			m_dicVipDecal.Add((byte)eStyle, iId);
		}
	}

	/// <summary>
	/// Id 0 always passes. Otherwise the resource's style must be present in the rights map, and
	/// then the id must be in that style's list or the resource's IsDefault must be 0. An absent
	/// style gives false.
	/// </summary>
	public bool IsHaveThisResRight(int iResId)
	{
		if (0 == iResId)
			return true;
		if (null == m_vipRight || null == m_vipRight.DecalIdMap)
			return false;

		ActivityResource eRe = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(iResId);
		if (eRe == null)
			return false;

		if (m_vipRight.DecalIdMap.ContainsKey((byte)eRe.eStyle)) {
			if (m_vipRight.DecalIdMap[(byte)eRe.eStyle].Contains(iResId) || eRe.IsDefault == 0)
				return true;
		}

		return false;
	}


	/// <summary>
	/// Offline or without rights the rate is 100 percent. Otherwise nRate is the rebate percent and
	/// the return value is that percent over 100, so 80 gives 0.8.
	/// </summary>
	public float GetSongUnlockRate(out int nRate)
	{
		if (OfflinePlay.Offline) {
			nRate = 100;
			return 1;
		}

		if (null == m_vipRight) {
			nRate = 100;
			return 1;
		}

		nRate = m_vipRight.SongRebate;
		return m_vipRight.SongRebate / 100f;
	}

	public float GetShopItemVipRate()
	{
		if (OfflinePlay.Offline || null == m_vipRight)
			return 1;

		return m_vipRight.ActiveShoppingRebate / 100f;
	}

	/// <summary>
	/// Amount saved: cost minus discounted cost, truncated. Example: cost 100 at rate 0.9 gives 100
	/// - (90 - 0.001) = 10.001, so 10; a rate of 1 gives 0.
	/// </summary>
	public int GetShopItemVipDiscount(int nCost)
	{
		float cost = 0f;
		cost = nCost - (this.GetShopItemVipRate() * nCost - 0.001f);
		return (int)cost;
	}

	/// <summary>
	/// Multiplies three percentages: the item discount, the shopping rebate and the active rebate.
	/// Example: 80, 90 and 100 give 0.8 × 0.9 × 1.0 = 0.72.
	/// </summary>
	private float GetShopItemRate(int discount)
	{
		if (OfflinePlay.Offline || null == m_vipRight)
			return 1;

		return discount / 100f * m_vipRight.ShoppingRebate / 100f * (m_vipRight.ActiveShoppingRebate / 100f);
	}


	/// <summary>
	/// The added 0.001 lifts products that land just under a whole number before truncation.
	/// Example: rate 0.72 on 250 gives 180.001, so 180.
	/// </summary>
	public int GetShopItemPrice(int discount, int nCost)
	{
		float cost = 0f;
		cost = this.GetShopItemRate(discount) * nCost + 0.001f;
		return (int)cost;
	}

	/// <summary>
	/// 1000 unless the base config sets an initial count, and a non-zero VIP PhotoMax replaces
	/// either.
	/// </summary>
	public int GetMaxPhotoCount()
	{
		int iMaxCnt = 1000;
		ClientDataLoader ClientLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
		if (null != ClientLoader) {
			BaseCfg pBaseCfg = ClientLoader.GetBaseCfg();
			if (null != pBaseCfg && null != pBaseCfg.PhotoCount) {
				iMaxCnt = pBaseCfg.PhotoCount.InitialPhotoCount;
			}
		}

		if (null != m_vipRight && 0 != m_vipRight.PhotoMax) {
			iMaxCnt = m_vipRight.PhotoMax;
		}

		return iMaxCnt;
	}

	public float GetBuyDiamondMemberRebate()
	{
		if (OfflinePlay.Offline) {
			return 1.0f;
		}

		if (null == m_vipRight) {
			return 1.0f;
		}
		return m_vipRight.ActiveBuyDiamondRebate / 100f;
	}

	public bool IsVip()
	{
		return VipLvl >= 1;
	}

	public int GetWatchCount()
	{
		if (null == m_vipRight) {
			return 0;
		}

		return m_vipRight.WatchSize;
	}

	/// <summary>
	/// Sets the color of region iRegionIndex, so region 2 targets _ModelColor2. It only touches
	/// materials recorded for the slot that currently holds this avatar.
	/// </summary>
	public void SetEquipColor(int iAvatarId, int iRegionIndex, Vector4 col)
	{
		PlayerAspect PlAspect = GetAspectByAvatarId(iAvatarId);
		if (PlAspect == null) {
			return;
		}

		string szColorName = "_ModelColor" + iRegionIndex.ToString();

		int iLenght = PlAspect.ModelMaterials.Count;
		//设置Model上的着色
		for (int i = 0; i < iLenght; ++i) {
			PlayerAspect.ModelMat Mod = PlAspect.ModelMaterials[i];
			if (null == Mod || null == Mod.Mat)
				continue;

			if (Mod.Mat.HasProperty(szColorName)) {
				Mod.Mat.SetVector(szColorName, col);
			}
		}
	}

	/// <summary>
	/// Loads the decal texture asynchronously; LoadPlayerDecalCallback applies it and receives the
	/// avatar id, region and brightness through ParamData.
	/// </summary>
	public void SetEquipDecal(int iAvatarId, int iRegionIndex, string szDecalName, Vector4 DecalAlpha)
	{
		if (string.IsNullOrEmpty(szDecalName)) {
			return;
		}

		PlayerAspect PlAspect = GetAspectByAvatarId(iAvatarId);
		if (PlAspect == null) {
			return;
		}

		IconAssetMgr.LoadAsset(szDecalName, LoadPlayerDecalCallback, null, new ParamData(iAvatarId, iRegionIndex, new LoadPlayerDecalParam(DecalAlpha)));
	}

	public void SetEquipColorBrightness(int iAvatarId, float fBrightness)
	{
		PlayerAspect PlAspect = GetAspectByAvatarId(iAvatarId);
		if (PlAspect == null) {
			return;
		}

		string szBrightName = "_ColorBrightness";

		int iLenght = PlAspect.ModelMaterials.Count;
		//设置Model上的着色
		for (int i = 0; i < iLenght; ++i) {
			PlayerAspect.ModelMat Mod = PlAspect.ModelMaterials[i];
			if (null == Mod || null == Mod.Mat)
				continue;

			if (Mod.Mat.HasProperty(szBrightName)) {
				Mod.Mat.SetFloat(szBrightName, fBrightness);
			}
		}
	}

	/// <summary>
	/// Checks the bundle holds a texture. The slot is looked up again because the avatar may have
	/// changed during the load, and if it has the bundle is released.
	/// </summary>
	void LoadPlayerDecalCallback(AssetBundle Asset, ParamData Param)
	{
		if (null == Asset) {
			return;
		}

		if (null == Asset.mainAsset) {
			IconAssetMgr.DeleteAsset(Asset, true);
			return;
		}

		Texture2D NewTexture = Asset.mainAsset as Texture2D;
		if (null == NewTexture) {
			IconAssetMgr.DeleteAsset(Asset, true);
			return;
		}

		int iAspecId = Param.iParam;
		int iRegionIndex = Param.iParam2;
		PlayerAspect AssAspect = GetAspectByAvatarId(iAspecId);
		if (null == AssAspect) {
			IconAssetMgr.DeleteAsset(Asset, true);
			return;
		}

		// Replaces and releases any earlier decal bundle for the same region.
		AssAspect.AddDecalAsset(Asset, iRegionIndex);

		LoadPlayerDecalParam DecalAlpha = Param.LoadParam as LoadPlayerDecalParam;

		string szDecalName = "_Decal" + iRegionIndex.ToString();

		int iLenght = AssAspect.ModelMaterials.Count;
		//设置Model上的着色
		for (int i = 0; i < iLenght; ++i) {
			PlayerAspect.ModelMat Mod = AssAspect.ModelMaterials[i];
			if (null == Mod || null == Mod.Mat)
				continue;

			if (Mod.Mat.HasProperty(szDecalName)) {
				Mod.Mat.SetTexture(szDecalName, NewTexture);
			}

			if (Mod.Mat.HasProperty("_DecalBrightness")) {
				Mod.Mat.SetVector("_DecalBrightness", DecalAlpha.DecalAlpha);
			}
		}
	}

	/// <summary>
	/// Compares names with the " (Instance)" suffix removed from both sides, so a shared material
	/// name matches its instanced copy on this object's renderer.
	/// </summary>
	Material GetRenderMaterial(string szName)
	{
		if (null == renderer.materials || renderer.materials.Length < 1) {
			return null;
		}

		szName = szName.Replace(" (Instance)", string.Empty);
		int iLength = renderer.materials.Length;
		for (int i = 0; i < iLength; ++i) {
			string _szName = renderer.materials[i].name;
			_szName = _szName.Replace(" (Instance)", string.Empty);
			if (_szName == szName) {
				return renderer.materials[i];
			}
		}

		return null;
	}

	/// <summary>
	/// Reports, for regions 0 to 2, whether any of the slot's materials has a decal or color
	/// property. The shared instance is reset to all false first, which is also the answer for an
	/// avatar not currently worn.
	/// </summary>
	public DecalColorInfo GetDecalColorInfo(int iAvatarId)
	{
		for (int i = 0; i < 3; i++) {
			s_DecalColor.bColor[i] = false;
			s_DecalColor.bDecal[i] = false;
		}

		PlayerAspect PlAspect = GetAspectByAvatarId(iAvatarId);
		if (PlAspect == null) {
			return s_DecalColor;
		}

		string DecalName;
		string ColorName;

		int iLenght = PlAspect.ModelMaterials.Count;
		//设置Model上的着色
		for (int i = 0; i < iLenght; ++i) {
			PlayerAspect.ModelMat Mod = PlAspect.ModelMaterials[i];
			if (null == Mod || null == Mod.Mat)
				continue;

			for (int j = 0; j < 3; ++j) {
				DecalName = "_Decal" + j.ToString();
				ColorName = "_ModelColor" + j.ToString();

				if (Mod.Mat.HasProperty(DecalName)) {
					s_DecalColor.bDecal[j] = true;
				}

				if (Mod.Mat.HasProperty(ColorName)) {
					s_DecalColor.bColor[j] = true;
				}
			}
		}
		return s_DecalColor;
	}

	/// <summary>
	/// Reads brightness from the slot's first material only, and returns -1 when the avatar,
	/// materials or property are missing.
	/// </summary>
	public float GetEquipColorBrightness(int iAvatarId)
	{
		PlayerAspect PlAspect = GetAspectByAvatarId(iAvatarId);
		if (PlAspect == null) {
			return -1;
		}

		string BrightName = "_ColorBrightness";

		if (PlAspect.ModelMaterials.Count < 1)
			return -1;

		PlayerAspect.ModelMat Mod = PlAspect.ModelMaterials[0];
		if (null == Mod || null == Mod.Mat)
			return -1;

		if (Mod.Mat.HasProperty(BrightName)) {
			return Mod.Mat.GetFloat(BrightName);
		}

		return -1;
	}
	#endregion

	#region Shadow

	/// <summary>
	/// Clones the shadow template under the foot effect root, keeping its scale and placing it 0.01
	/// above the root. Any previous shadow is destroyed first.
	/// </summary>
	public void SetShadow(GameObject obj)
	{
		if (null == obj || null == m_objFootEffect)
			return;

		if (null != m_objShadow) {
			GameObject.Destroy(m_objShadow);
		}

		m_objShadow = GameObject.Instantiate(obj) as GameObject;
		Vector3 vScale = m_objShadow.transform.localScale;
		Vector3 vPos = m_objShadow.transform.localPosition;
		m_objShadow.transform.parent = m_objFootEffect.transform;
		m_objShadow.transform.localScale = vScale;
		m_objShadow.transform.localPosition = new Vector3(0, 0.01f, 0);
	}

	public void ShowShadow(bool bShow)
	{
		if (null == m_objShadow)
			return;

		m_bUpdateShadow = bShow;
		m_objShadow.SetActive(bShow);
	}
	#endregion

	#region footEffect

	/// <summary>
	/// Walks children backwards because DestroyImmediate removes them from the list at once.
	/// Children named like the shadow are kept, and the miss effect object is destroyed too.
	/// </summary>
	public void ClearFootEffect()
	{
		if (null == m_objFootEffect)
			return;

		for (int i = m_objFootEffect.transform.childCount - 1; i >= 0; --i) {
			Transform child = m_objFootEffect.transform.GetChild(i);
			if (null == child || null == child.gameObject)
				continue;

			if (null != m_objShadow && child.name == m_objShadow.name)
				continue;

			UnityEngine.Object.DestroyImmediate(child.gameObject);
		}

		if (null != MissEffObj) {
			GameObject.DestroyImmediate(MissEffObj);
		}
	}

	/// <summary>
	/// Deletes the combo and perfect effects by id, then clears and destroys the foot effect root
	/// and nulls it so later calls skip it.
	/// </summary>
	public void DestoryFootEffect()
	{
		if (0 != AllComboEffUniqueId) {
			EffectTools.Instance.Delete(AllComboEffUniqueId);
		}
		if (0 != AllPerfectEffUniqueId) {
			EffectTools.Instance.Delete(AllPerfectEffUniqueId);
		}

		if (null == m_objFootEffect)
			return;

		ClearFootEffect();
		UnityEngine.Object.DestroyImmediate(m_objFootEffect);
		m_objFootEffect = null;
	}

	/// <summary>
	/// Reparents the effect under the foot root at its origin, keeping the effect's own scale.
	/// </summary>
	public void SetFootEffect(GameObject objEffect)
	{
		if (null == m_objFootEffect || null == objEffect)
			return;

		Vector3 vScale = objEffect.transform.localScale;
		Vector3 vPos = objEffect.transform.localPosition;
		objEffect.transform.parent = m_objFootEffect.transform;
		objEffect.transform.localScale = vScale;
		objEffect.transform.localPosition = new Vector3(0, 0, 0);
	}


	/// <summary>
	/// Keeps the foot root at the root bone's x and z and the player's own y, lowered by 0.15 for
	/// PlayerSex 0.
	/// </summary>
	void UpdateFootEffect()
	{
		if (null == m_RootBone || null == m_objFootEffect)
			return;

		float fOffsetH = 0.0f;
		if (m_Sex == 0) //男的
		{
			fOffsetH -= 0.15f;
		}

		m_objFootEffect.transform.position = new Vector3(m_RootBone.transform.position.x, gameObject.transform.position.y + fOffsetH, m_RootBone.transform.position.z);
	}

	public Transform FootTrans
	{
		get
		{
			if (null != m_objFootEffect) {
				return m_objFootEffect.transform;
			}

			return null;
		}
	}

	public Transform LeftHandTrans
	{
		get
		{
			return m_VipHandEffLeft;
		}
	}
	public Transform RightHandTrans
	{
		get
		{
			return m_VipHandEffRight;
		}
	}

	public Vector3 GetHeadEffectPos()
	{
		return m_vHeadEffOffset;
	}

	public int AllComboEffUniqueId
	{
		get
		{
			return m_iAllComboEffUniqueId;
		}
		set
		{
			m_iAllComboEffUniqueId = value;
		}
	}

	public int AllPerfectEffUniqueId
	{
		get
		{
			return m_iAllPerfectEffUniqueId;
		}
		set
		{
			m_iAllPerfectEffUniqueId = value;
		}
	}

	public GameObject MissEffObj
	{
		get
		{
			return m_objMissEff;
		}
		set
		{
			m_objMissEff = value;
		}
	}
	#endregion

	public enum EAnimPlayState
	{
		ANIM_STATE_NONE = 0,
		ANIM_STATE_IDLE = 1,
		ANIM_STATE_NORMALIDLE = 2,
		ANIM_STATE_BEAT = 3,
		ANIM_STATE_CHANGEAVATAR = 4,
		ANIM_STATE_FREE = 5,
	}

	/// <summary>
	/// These values become AnimationState.layer through InitPlayerAnim; layer 0 states also get the
	/// head-bone mixing.
	/// </summary>
	public enum EAnimLayer
	{
		ANIM_LAYER_FACE = 0,
		ANIM_LAYER_BODY = 1,
	}

	/// <summary>
	/// iDataId is the id a dance asks for; iActualId is the id loaded and played; eTabType is the
	/// clip table used, needed to delete it by the right name.
	/// </summary>
	public class DanceAnimInfo
	{
		public int iDataId;
		public int iActualId;
		public ANIM_TAB_TYPE eTabType;
	}

	public class AnimPlayInfo
	{
		public int iAnimId;
		public float fSpeed = 1.0f;
	}

	/// <summary>
	/// Reference count for one clip name; see IsAnimationLoaded and DelLoadedAnimation.
	/// </summary>
	private class PlayerLoadedAnim
	{
		public int iRef = 0;
		public string szName = string.Empty;
	}

	/// <summary>
	/// SpecialParent is the bone whose position a special attachment follows. ParentBone is the
	/// bone name a particle was attached to, kept so ResetAttachParent can find it again on a new
	/// skeleton.
	/// </summary>
	private class AttachObjInst
	{
		public GameObject Obj;
		public Renderer ObjRenderer;
		public Transform SpecialParent;
		public string ParentBone = string.Empty;
		public int iSubPartIndex = 0;
	}

	/// <summary>
	/// Everything one avatar slot loaded, kept so DeleteAspect can destroy and release it together.
	/// ParticleAssets and AttachParticles stay null until the first AddParticle.
	/// </summary>
	private class PlayerAspect
	{
		public class ModelMat
		{
			public Material Mat;
			public Material OriginMat;
		}

		public int iAvatarId;
		public IList<AssetBundle> ModelAssets;
		public IList<AttachObjInst> AttachObjects;
		public IList<AssetBundle> ParticleAssets;
		public IList<AttachObjInst> AttachParticles;
		public IList<ModelMat> ModelMaterials;
		public IList<DecalAsset> DecalAssets;
		public PlayerAspect()
		{
			iAvatarId = 0;
			ModelAssets = new List<AssetBundle>();
			AttachObjects = new List<AttachObjInst>();
			ModelMaterials = new List<ModelMat>();
			DecalAssets = new List<DecalAsset>();
		}

		/// <summary>
		/// Applies the layer to every attachment object and their children; an unknown layer
		/// changes nothing.
		/// </summary>
		public void ChangeLayerAttach(ELayer eLayer)
		{
			if (null == AttachObjects)
				return;

			string layerName = GetLayerName(eLayer);
			if (string.IsNullOrEmpty(layerName))
				return;

			for (int i = 0; i < AttachObjects.Count; i++) {
				if (null == AttachObjects[i] || null == AttachObjects[i].Obj) {
					continue;
				}

				CommonHeader.SetLayerRecurrence(AttachObjects[i].Obj, layerName);
			}
		}

		public void ChangeLayerParticles(ELayer eLayer)
		{
			if (null == AttachParticles)
				return;

			string layerName = GetLayerName(eLayer);
			if (string.IsNullOrEmpty(layerName))
				return;

			for (int i = 0; i < AttachParticles.Count; i++) {
				if (null == AttachParticles[i] || null == AttachParticles[i].Obj) {
					continue;
				}

				CommonHeader.SetLayerRecurrence(AttachParticles[i].Obj, layerName);
			}
		}
		/// <summary>
		/// A mesh part sets the slot's avatar id and records the bundle for release.
		/// </summary>
		public void AddAspect(AssetBundle Asset, int AvatarId)
		{
			iAvatarId = AvatarId;
			ModelAssets.Add(Asset);
		}

		/// <summary>
		/// Records the bundle and the attachment with its first renderer, then re-applies the layer
		/// to all attachments and hides the new object if the room's hide setting asks for it.
		/// </summary>
		public void AddAttach(AssetBundle Asset, GameObject Obj, Transform SpecialParent, int AvatarId, ELayer eLayer, int iSubPartIndex, EAvatarParts ePart)
		{
			iAvatarId = AvatarId;
			ModelAssets.Add(Asset);

			AttachObjInst NewInst = new AttachObjInst();
			NewInst.Obj = Obj;
			NewInst.ObjRenderer = Obj.GetComponentInChildren<Renderer>();
			NewInst.SpecialParent = SpecialParent;
			NewInst.iSubPartIndex = iSubPartIndex;
			AttachObjects.Add(NewInst);
			ChangeLayerAttach(eLayer);

			RefreshAspectHide(Obj, ePart);
		}

		/// <summary>
		/// Keeps an existing avatar id, so effects added to a worn slot do not change it. A null
		/// bundle is not recorded, but the object entry still is.
		/// </summary>
		public void AddParticle(int _AvatarId, AssetBundle Asset, GameObject Obj, Transform SpecialParent, ELayer eLayer, string szBoneName, EAvatarParts ePart)
		{
			if (iAvatarId == 0) {
				iAvatarId = _AvatarId;
			}
			if (null == ParticleAssets) {
				ParticleAssets = new List<AssetBundle>();
			}
			if (null == AttachParticles) {
				AttachParticles = new List<AttachObjInst>();
			}

			if (null != Asset) {
				ParticleAssets.Add(Asset);
			}

			AttachObjInst NewInst = new AttachObjInst();
			NewInst.Obj = Obj; //Could be null
			NewInst.SpecialParent = SpecialParent;
			NewInst.ParentBone = szBoneName;
			AttachParticles.Add(NewInst);
			ChangeLayerParticles(eLayer);

			RefreshAspectHide(Obj, ePart, true);
		}

		/// <summary>
		/// The bundle is always recorded; a material is only kept when it was applied to a
		/// renderer.
		/// </summary>
		public void AddMaterialAsset(AssetBundle Asset, Material Mat, Material OriginMat)
		{
			ModelAssets.Add(Asset);

			if (null != Mat) {
				ModelMat NewInst = new ModelMat();
				NewInst.Mat = Mat;
				NewInst.OriginMat = OriginMat;
				ModelMaterials.Add(NewInst);
			}
		}

		public void AddTextureAsset(AssetBundle Asset)
		{
			ModelAssets.Add(Asset);
		}

		/// <summary>
		/// At most one decal bundle per region: an earlier one for the same region is released and
		/// replaced.
		/// </summary>
		public void AddDecalAsset(AssetBundle Asset, int iRegionIndex)
		{
			int iLenght = DecalAssets.Count;
			for (int i = 0; i < iLenght; ++i) {
				if (iRegionIndex == DecalAssets[i].iRegionIndex) {
					IconAssetMgr.DeleteAsset(DecalAssets[i].Asset, true);
					DecalAssets.RemoveAt(i);
					break;
				}
			}

			DecalAsset NewInst = new DecalAsset();
			NewInst.Asset = Asset;
			NewInst.iRegionIndex = iRegionIndex;
			DecalAssets.Add(NewInst);
		}

		/// <summary>
		/// Adds the clip to each attachment whose Animation lacks that name and plays it, then
		/// releases the loaded asset by name. A bundle without a clip is released at once.
		/// </summary>
		public void AddAttachAnim(AssetBundle Asset, ParamData paramData)
		{
			if (null == Asset)
				return;

			AnimationClip LoadingClip = DancePlayer.GetAnimClipFromAsset(Asset);
			if (null == LoadingClip) {
				PlayerAssetMgr.DeleteAsset(Asset, true);
				return;
			}

			foreach (AttachObjInst Inst in AttachObjects) {
				if (null == Inst.Obj) {
					continue;
				}

				if (null != Inst.Obj.animation && null == Inst.Obj.animation[paramData.szAssetName]) {
					Inst.Obj.animation.AddClip(LoadingClip, paramData.szAssetName);
					Inst.Obj.animation.Play(paramData.szAssetName);
				}
			}

			PlayerAssetMgr.DeleteAsset(paramData.szAssetName, true);
		}

		/// <summary>
		/// Destroys attachment clips and objects, releases model, particle and decal bundles, then
		/// empties every list and sets the avatar id to 0, leaving the slot reusable.
		/// </summary>
		public void DeleteAspect(GameObject Parent)
		{
			for (int i = 0; i < AttachObjects.Count; ++i) {
				AttachObjInst Inst = AttachObjects[i];
				if (null == Inst.Obj)
					continue;

				DeleteAttachAnimClip(Inst.Obj);

				UnityEngine.Object.DestroyImmediate(Inst.Obj);
			}

			for (int i = 0; i < ModelAssets.Count; ++i) {
				PlayerAssetMgr.DeleteAsset(ModelAssets[i], true);
			}

			if (null != AttachParticles) {
				for (int i = 0; i < AttachParticles.Count; ++i) {
					if (null != AttachParticles[i].Obj) {
						UnityEngine.Object.DestroyImmediate(AttachParticles[i].Obj);
					}
				}
				AttachParticles.Clear();
			}

			if (null != ParticleAssets) {
				for (int i = 0; i < ParticleAssets.Count; ++i) {
					ParticleAssetMgr.DeleteAsset(ParticleAssets[i], true);
				}
				ParticleAssets.Clear();
			}

			int iLenght = DecalAssets.Count;
			for (int i = 0; i < iLenght; ++i) {
				IconAssetMgr.DeleteAsset(DecalAssets[i].Asset, true);
			}

			iAvatarId = 0;
			ModelAssets.Clear();
			AttachObjects.Clear();
			ModelMaterials.Clear();
			DecalAssets.Clear();	//思来想去还是需要的，因为这个DecalAssets 有点不同对待（不同穿戴单独做图下载上来的是Texture）
		}

		/// <summary>
		/// The true flag lets DestroyImmediate destroy clips that are assets, not only scene
		/// objects.
		/// </summary>
		private void DeleteAttachAnimClip(GameObject Obj)
		{
			if (null == Obj || null == Obj.animation)
				return;

			foreach (AnimationState State in Obj.animation) {
				AnimationClip TheClip = State.clip;
				if (null != TheClip) {
					UnityEngine.Object.DestroyImmediate(TheClip, true);
				}
			}
		}

		/// <summary>
		/// Toggles each attachment object; on activation all attachment animations are restarted
		/// each time.
		/// </summary>
		public void ActiveAspect(bool bActive)
		{
			if (null != AttachObjects) {
				foreach (AttachObjInst Inst in AttachObjects) {
					if (null != Inst.Obj) {
						Inst.Obj.SetActive(bActive);

						if (bActive) {
							ResetAnimations();
						}
					}
				}
			}
		}

		public void ActiveParticles(bool bActive)
		{
			if (null != AttachParticles) {
				for (int i = 0; i < AttachParticles.Count; ++i) {
					if (null != AttachParticles[i].Obj) {
						AttachParticles[i].Obj.SetActive(bActive);
					}
				}
			}
		}

		//对服装ObjectHide
		private void RefreshAspectHide(GameObject obj, EAvatarParts ePart, bool bParticle = false)
		{
			if (bParticle) {
				if (!DancePlayer.IsParticleHideByLow(ePart))
					return;
			} else if (!DancePlayer.IsAttachHideByLow(ePart))
				return;

			if (null == obj)
				return;

			EHideType eHideType = EHideType.None;
			if (MatchRoom.Instance.InInviteRoom) {
				eHideType = MatchRoom.Instance.HideType;
			}
			if (MusicDemoMain.InDanceRoom) {
				eHideType = GlobalScriptInstanceMgr.Instance._MusicMain.HideType;
			}

			if ((int)eHideType >= (int)EHideType.HideWing) {
				obj.SetActive(false);
			}
		}

		/// <summary>
		/// Restarts each attachment's Animation and plays its first state in enumeration order.
		/// </summary>
		public void ResetAnimations()
		{
			if (AttachObjects != null) {
				foreach (AttachObjInst Inst in AttachObjects) {
					if (null == Inst.Obj)
						continue;

					if (Inst.Obj.animation != null) {
						Inst.Obj.animation.enabled = false;
						Inst.Obj.animation.enabled = true;
						Inst.Obj.animation.Stop();
						foreach (AnimationState state in Inst.Obj.animation) {
							if (state != null) {
								Inst.Obj.animation.Play(state.name);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the original material's shader back, then lets Performance choose the player
		/// shader again.
		/// </summary>
		public void ResetMaterialShader()
		{
			if (null == ModelMaterials)
				return;

			int iLenght = ModelMaterials.Count;
			for (int i = 0; i < iLenght; ++i) {
				PlayerAspect.ModelMat Mod = ModelMaterials[i];

				if (null == Mod)
					continue;

				if (null == Mod.Mat || null == Mod.OriginMat)
					continue;

				Mod.Mat.shader = Mod.OriginMat.shader;
				Performance.Instance.GetPlayerShader(Mod.Mat);
			}
		}
	}

	private class BoneMerge
	{
		public Transform Bone;
		public string ParentName;
		public bool bMerged = false;
	}

	/// <summary>
	/// Download state for one equipment slot or attachment; listDownloadName holds the files still
	/// missing and shrinks as callbacks arrive.
	/// </summary>
	public class DownloadEquips
	{
		public AvatarEquip ae;
		public bool bDownloaded;
		public bool bDownloadError;
		public List<string> listDownloadName = new List<string>();

		public void Clear()
		{
			ae = null;
			bDownloaded = false;
			bDownloadError = false;
			listDownloadName.Clear();
		}
	}

	private class DecalAsset
	{
		public AssetBundle Asset;
		public int iRegionIndex = -1;
	}

	private class LoadPlayerDecalParam : BaseLoadParam
	{
		public Vector4 DecalAlpha;

		public LoadPlayerDecalParam(Vector4 _Alpha)
		{
			DecalAlpha = _Alpha;
		}
	}

	/// <summary>
	/// One flag per color region and decal region 0 to 2, filled by GetDecalColorInfo.
	/// </summary>
	public class DecalColorInfo
	{
		public bool[] bColor = new bool[3];
		public bool[] bDecal = new bool[3];
	}
}
