/*
 * Owns the dancers on stage: the user's own ControlPlayer, the players of the dance room (in
 * partner order), and the stand-alone models the shop, wardrobe, rooms, tutorial and role select
 * show. It creates and deletes their objects and puts their clothes on.
 *
 * Clothes: each worn avatar is the player asset named by its avatar id. Its materials and textures
 * are the ones MaterialRefManager lists for that model, so a part loads as the mesh, then each
 * material (iType 1) followed by its textures (iType 2, szParam naming the shader property). When
 * every part of a player is in, the player gets them at once through DancePlayer.UpdateAspect;
 * a single attachment goes through DancePlayer.UpdateAttach.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class PlayerControl : MonoBehaviour
{
    /// <summary>
    /// One file of an avatar. iType 0 is the mesh, 1 a material, and 2 a texture for the shader
    /// property named in szParam. AssetData is filled when the load calls back.
    /// </summary>
    public class LoadingPart
    {
        public string szName;
        public AssetBundle AssetData;
        public int iType;
        public int iSubPartIndex;
        /// <summary>
        /// Index of the material this entry belongs to, counting materials from 0 in list order.
        /// The mesh keeps 0.
        /// </summary>
        public int iMaterialIndex;
        public string szParam;
    }

    public class LoadingAsset
    {
        public AvatarEquip equip;
        public EAvatarParts iAspectId;
        public List<LoadingPart> AssetParts = new List<LoadingPart>();
    }

    /// <summary>
    /// One batch of loads for a player. iWaiting counts the parts not yet returned, and bAttach
    /// sends the result to UpdateAttach instead of UpdateAspect.
    /// </summary>
    private class AspectLoading
    {
        public DancePlayer Player;
        public List<LoadingAsset> Assets = new List<LoadingAsset>();
        public bool bAttach;
        public int iWaiting;
    }

    private ControlPlayer m_ControlPlayer = null;
    /// <summary>
    /// The room's dancers in partner order. A dancer's index here feeds its animation table and
    /// ToNextBeat, so the order matters.
    /// </summary>
    private List<DancePlayer> m_lstPlayer = new List<DancePlayer>();
    /// <summary>
    /// Models outside the dance room. Only DeletePlayerObject takes them out.
    /// </summary>
    private List<DancePlayer> m_lstOtherPlayer = new List<DancePlayer>();
    /// <summary>
    /// One inactive nude model per bone set, keyed 0 and 1, which GetNudePlayer copies.
    /// </summary>
    private Dictionary<int, GameObject> m_mapNudeBone = new Dictionary<int, GameObject>();
    private bool m_bInDanceRoom = false;
    private DancePlayer m_FirstPlayer = null;

    public GameObject FirstEffectObj = null;

    public ControlPlayer ControlPlayer
    {
        get { return m_ControlPlayer; }
    }

    public int AthleticsPlayerCount
    {
        get { return m_lstPlayer.Count; }
    }

    public DancePlayer FirstPlayer
    {
        get { return m_FirstPlayer; }
    }

    #region players

    /// <summary>
    /// InitPlayer runs before InitPlayerAspect on the new component.
    /// </summary>
    private T NewPlayer<T>(string szName) where T : DancePlayer
    {
        GameObject obj = new GameObject(szName);
        T player = obj.AddComponent<T>();
        player.InitPlayer();
        player.InitPlayerAspect();
        return player;
    }

    /// <summary>
    /// The object is made once and reused on later calls. With no UserInfo it stays created but is
    /// neither logged in nor dressed again.
    /// </summary>
    public void CreateControlPlayer(bool bAgainLogin)
    {
        if (null == m_ControlPlayer)
        {
            m_ControlPlayer = NewPlayer<ControlPlayer>("ControlPlayer");
        }
        if (null == ControlPlayer.UserInfo)
        {
            return;
        }
        // Login comes first, so the dressing that follows reads the player's state after login.
        m_ControlPlayer.PlayerLogin(ControlPlayer.UserInfo, bAgainLogin);
        ChangePlayerAllAspect(m_ControlPlayer);
    }

    /// <summary>
    /// Shop, temp, room and role select models all go into m_lstOtherPlayer, never into the dance
    /// room list.
    /// </summary>
    public DancePlayer CreateShopPlayer(short nModelId, byte bSex, AvatarEquip[] Equips)
    {
        DancePlayer player = NewPlayer<DancePlayer>("ShopPlayer");
        // Skin follows the user's own player, or black when there is none yet.
        Color skin = (null != m_ControlPlayer) ? m_ControlPlayer.SkinColor : Color.black;
        player.ShopPlayerLogin(bSex, nModelId, skin, Equips);
        m_lstOtherPlayer.Add(player);
        ChangePlayerAllAspect(player);
        return player;
    }

    public DancePlayer CreateTempPlayer(short nModelId, byte bSex, Color skinColor, AvatarEquip[] Equips)
    {
        DancePlayer player = NewPlayer<DancePlayer>("TempPlayer");
        player.TempPlayerLogin(bSex, nModelId, skinColor, Equips);
        m_lstOtherPlayer.Add(player);
        ChangePlayerAllAspect(player);
        return player;
    }

    public DancePlayer CreateRoomPlayer(RoomMemberInfo MemInfo)
    {
        DancePlayer player = NewPlayer<DancePlayer>("RoomPlayer_" + MemInfo.CharId);
        player.RoomPlayerLogin(MemInfo);
        m_lstOtherPlayer.Add(player);
        ChangePlayerAllAspect(player);
        return player;
    }

    public DancePlayer CreateRoleSelect(PartnerInfo Info)
    {
        DancePlayer player = NewPlayer<DancePlayer>("RoleSelect");
        player.OtherPlayerLogin(Info, false, 0, null);
        m_lstOtherPlayer.Add(player);
        ChangePlayerAllAspect(player);
        return player;
    }

    /// <summary>
    /// FirstPlayer and ControlPlayer are dropped before the object is destroyed, so neither
    /// property hands out a destroyed player.
    /// </summary>
    public void DeletePlayerObject(DancePlayer Player)
    {
        if (null == Player)
        {
            return;
        }
        m_lstPlayer.Remove(Player);
        m_lstOtherPlayer.Remove(Player);
        if (m_FirstPlayer == Player)
        {
            m_FirstPlayer = null;
        }
        if (m_ControlPlayer == Player)
        {
            m_ControlPlayer = null;
        }
        // DeletePlayerAssets runs before the object itself is destroyed.
        Player.DeletePlayerAssets();
        Destroy(Player.gameObject);
    }

    /// <summary>
    /// Empties the dance room; bDeleteObject also deletes the other dancers' objects (the user's
    /// own player stays).
    /// </summary>
    public void ClearPlayerList(bool bDeleteObject)
    {
        // The copy is needed because the list is cleared before any deleting. The user's own
        // player is skipped so it survives, and m_lstOtherPlayer is left as it is.
        List<DancePlayer> lstPlayer = new List<DancePlayer>(m_lstPlayer);
        m_lstPlayer.Clear();
        m_FirstPlayer = null;
        m_bInDanceRoom = false;
        if (!bDeleteObject)
        {
            return;
        }
        foreach (DancePlayer player in lstPlayer)
        {
            if (null != player && player != m_ControlPlayer)
            {
                DeletePlayerObject(player);
            }
        }
    }

    /// <summary>
    /// An index out of range, including a negative one, gives null rather than an exception.
    /// </summary>
    public DancePlayer GetPlayerByIndex(int iIndex)
    {
        if (iIndex < 0 || iIndex >= m_lstPlayer.Count)
        {
            return null;
        }
        return m_lstPlayer[iIndex];
    }

    /// <summary>
    /// The user's own player is checked first, so it is found even when it is not dancing in the
    /// room.
    /// </summary>
    public DancePlayer GetPlayerByCharId(long lCharId)
    {
        if (null != m_ControlPlayer && m_ControlPlayer.CharId == lCharId)
        {
            return m_ControlPlayer;
        }
        return m_lstPlayer.Find(p => null != p && p.CharId == lCharId);
    }

    public DancePlayer GetPlayerByName(string szName)
    {
        return m_lstPlayer.Find(p => null != p && p.PlayerName == szName);
    }

    /// <summary>
    /// Counts only room dancers flagged as robots, a flag EnterDanceRoom sets from CharId.
    /// </summary>
    public int GetRobotCount()
    {
        return m_lstPlayer.FindAll(p => null != p && p.IsRobot).Count;
    }

    /// <summary>
    /// In the dance room, anyone who is not one of its dancers only watches.
    /// </summary>
    public bool IsObserver(long lCharId)
    {
        // Always false outside the dance room. Inside it, a null entry never counts as a dancer.
        return m_bInDanceRoom && !m_lstPlayer.Exists(p => null != p && p.CharId == lCharId);
    }

    #endregion

    #region dance room

    public void EnterDanceRoom(EDanceMode DanceMode, List<PartnerInfo> Partners, int nSoloListID, ActiveDance[] EndDanceAnims, List<int> EndDanceAnimIds)
    {
        // Any previous dancers other than the user are deleted first.
        ClearPlayerList(true);
        m_bInDanceRoom = true;
        // With no partners the room is entered empty, so IsObserver then answers true for every
        // id.
        if (null == Partners)
        {
            return;
        }

        foreach (PartnerInfo info in Partners)
        {
            if (null == info)
            {
                continue;
            }
            DancePlayer player;
            // The user's own player is reused and keeps its clothes. Only the other dancers are
            // created and dressed here.
            if (null != m_ControlPlayer && info.CharId == m_ControlPlayer.CharId)
            {
                player = m_ControlPlayer;
            }
            else
            {
                player = NewPlayer<DancePlayer>("DancePlayer_" + info.CharId);
                // A CharId of 0 or less marks a robot, so partners with ids 0 and -1 both become
                // robots.
                player.IsRobot = info.CharId <= 0;
                player.OtherPlayerLogin(info, player.IsRobot, nSoloListID, null);
                ChangePlayerAllAspect(player);
            }
            m_lstPlayer.Add(player);
        }

        // Animations are set after all dancers are in, using each one's index in the list. With
        // partners A, B, C, dancer B gets GetAnimTabType(1).
        for (int i = 0; i < m_lstPlayer.Count; ++i)
        {
            m_lstPlayer[i].SetupPlayerDanceAnimation(m_lstPlayer[i].GetAnimTabType(i), null, nSoloListID, EndDanceAnims, EndDanceAnimIds);
        }
    }

    /// <summary>
    /// One dancer leaves the room; when it is the user, the whole room ends.
    /// </summary>
    public void ExitDanceRoom(long lCharId, bool bServer = false, bool bDeleteObject = true)
    {
        DancePlayer player = GetPlayerByCharId(lCharId);
        // When the user leaves, every dancer leaves with it and the whole room is cleared, so
        // bDeleteObject decides for all of them, not just one.
        if (null != m_ControlPlayer && lCharId == m_ControlPlayer.CharId)
        {
            foreach (DancePlayer p in m_lstPlayer)
            {
                if (null != p)
                {
                    p.ExitDanceRoom();
                }
            }
            ClearPlayerList(bDeleteObject);
            return;
        }
        // A char id not found in the room leaves everything as it is.
        if (null == player)
        {
            return;
        }
        // Removing from m_lstPlayer shifts the indexes of later dancers, and ToNextBeat then
        // passes on those new indexes.
        player.ExitDanceRoom();
        m_lstPlayer.Remove(player);
        if (bDeleteObject)
        {
            DeletePlayerObject(player);
        }
    }

    /// <summary>
    /// Each dancer gets its index in the room list, the same index used for its animation table on
    /// entry.
    /// </summary>
    public void ToNextBeat(float fBeatTime, int iCurAnimId, int iNextAnimId, int nCurDanceBlendingTime, int nNextDanceBlendingTime)
    {
        for (int i = 0; i < m_lstPlayer.Count; ++i)
        {
            if (null != m_lstPlayer[i])
            {
                m_lstPlayer[i].ToNextBeat(i, fBeatTime, iCurAnimId, iNextAnimId, nCurDanceBlendingTime, nNextDanceBlendingTime);
            }
        }
    }

    public void WaitEnd()
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player)
            {
                player.PlayIdle();
            }
        }
    }

    public void PlayEnd()
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player)
            {
                player.StopPlayAnimation();
            }
        }
    }

    public void PlayCurtaincall()
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player)
            {
                player.PlayNormalIdle();
            }
        }
    }

    /// <summary>
    /// Effects are cleared before the dancers go idle.
    /// </summary>
    public void InviteMatchRaceFinish()
    {
        ClearFootEffect();
        WaitEnd();
    }

    /// <summary>
    /// The best scorer (or the first dancer, unsorted) becomes FirstPlayer and wears the first
    /// place effect at its feet.
    /// </summary>
    public void UpdatFirstRankAndEffect(bool bSorted)
    {
        if (m_lstPlayer.Count < 1)
        {
            m_FirstPlayer = null;
            return;
        }
        // Ranking sorts a copy, so the partner order of m_lstPlayer stays intact; when unsorted,
        // the first dancer in partner order wins. The previous winner's effect is not removed
        // here; ClearFootEffect does that.
        List<DancePlayer> lstRank = new List<DancePlayer>(m_lstPlayer);
        if (bSorted)
        {
            lstRank.Sort(DancePlayer.SortCompareScore);
        }
        // With bSorted, index 0 is whoever DancePlayer.SortCompareScore puts first.
        m_FirstPlayer = lstRank[0];
        if (null != FirstEffectObj && null != m_FirstPlayer)
        {
            m_FirstPlayer.SetFootEffect(FirstEffectObj);
        }
    }

    public void ClearFootEffect()
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player)
            {
                player.ClearFootEffect();
            }
        }
    }

    public void ShowAllPlayerName(bool bShow)
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player)
            {
                player.EnableNameBoard(bShow);
            }
        }
    }

    public void ActiveAllPlayerAttachAndParticle(bool bActive)
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player)
            {
                player.ActiveAttachAndParticle(bActive);
            }
        }
    }

    /// <summary>
    /// Dancers without a head sprite are skipped. ClearAllPlayerHeadAtlas calls this with null.
    /// </summary>
    public void InitAllPlayerHeadAtlas(UIAtlas atlas)
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player && null != player.HeadSprite)
            {
                player.HeadSprite.atlas = atlas;
            }
        }
    }

    public void ClearAllPlayerHeadAtlas()
    {
        InitAllPlayerHeadAtlas(null);
    }

    /// <summary>
    /// The stage is in: the dancers stand on its player points.
    /// </summary>
    public void OnSceneLoadDone(ParamData paramData)
    {
        foreach (DancePlayer player in m_lstPlayer)
        {
            if (null != player)
            {
                player.Visiable(true);
            }
        }
    }

    #endregion

    #region avatar

    /// <summary>
    /// Whether the worn body must give way to the model's initial body when the given part is put
    /// on: a body that conflicts with skirts cannot stay under a skirt.
    /// </summary>
    public static bool NeedReplaceInitBody(BaseAvatar BodyAvatar, EAvatarParts ePart)
    {
        if (null == BodyAvatar)
        {
            return false;
        }
        // True only for a skirt going onto a body with a nonzero SkirtConflict. A null body never
        // needs replacing.
        return BodyAvatar.SkirtConflict != 0 && ePart == EAvatarParts.Skirt;
    }

    /// <summary>
    /// Lists the avatar's model, material and texture files that are not on this machine yet.
    /// </summary>
    public bool IsModelFileExistsLocal(int iAvatarId, List<string> listDownloadName)
    {
        // Every part of the avatar is checked: the mesh, then each material and texture name from
        // GetAvatarParts.
        foreach (LoadingPart part in GetAvatarParts(iAvatarId))
        {
            if (!AssetDownloader.IsFileExistLocal(part.szName, AssetLoader.EAssetType.ASSET_PLAYER))
            {
                listDownloadName.Add(part.szName);
            }
        }
        // Names are appended, not reset, so anything already in the caller's list also makes this
        // return false.
        return listDownloadName.Count < 1;
    }

    /// <summary>
    /// Builds the load list: the mesh named by the avatar id, then the entries MaterialRefManager
    /// gives, in its order.
    /// </summary>
    private List<LoadingPart> GetAvatarParts(int iAvatarId)
    {
        List<LoadingPart> lstPart = new List<LoadingPart>();
        string szModel = iAvatarId.ToString();
        LoadingPart mesh = new LoadingPart();
        mesh.szName = szModel;
        mesh.iType = 0;
        lstPart.Add(mesh);

        List<string> lstMatTex = MaterialRefManager.Instance.GetObjectAllMaterialTexture(szModel);
        // Without material data the avatar loads as the mesh alone.
        if (null == lstMatTex)
        {
            return lstPart;
        }
        int iMaterialIndex = -1;
        string szMaterial = null;
        foreach (string szName in lstMatTex)
        {
            // An entry counts as a texture only when the current material has a property for it;
            // otherwise it starts a new material. Take id 5 with the list [m1, t1, t2, m2]. m1 has
            // no material before it, so it becomes material 0. t1 and t2 get properties under m1
            // and become textures of material 0. m2 finds no property under m1 and becomes
            // material 1.
            string szProperty = (null == szMaterial) ? string.Empty :
                MaterialRefManager.Instance.GetObjectMaterialPropertyName(szModel, szMaterial, szName);
            LoadingPart part = new LoadingPart();
            part.szName = szName;
            if (string.IsNullOrEmpty(szProperty))
            {
                szMaterial = szName;
                ++iMaterialIndex;
                part.iType = 1;
            }
            else
            {
                part.iType = 2;
                part.szParam = szProperty;
            }
            part.iMaterialIndex = iMaterialIndex;
            lstPart.Add(part);
        }
        return lstPart;
    }

    /// <summary>
    /// Puts the player's worn avatars on, downloading the missing files first. Returns how many
    /// files still have to arrive.
    /// </summary>
    public int ChangePlayerAllAspect(DancePlayer Player)
    {
        if (null == Player)
        {
            return 0;
        }
        // One slot per part, indexed by the EAvatarParts value. Empty slots, or slots with avatar
        // id 0, are skipped below.
        AvatarEquip[] Equips = new AvatarEquip[(int)EAvatarParts.Total];
        for (int i = 0; i < Equips.Length; ++i)
        {
            Equips[i] = Player.GetShowAvatar((EAvatarParts)i);
        }
        // When the player checks downloads and any file is missing, nothing is loaded now; the
        // count of pending downloads is returned instead.
        if (Player.CanCheckEquipDownload())
        {
            // The second argument is null. TotalDownloadEquipCount is read afterwards to see what
            // remains.
            Player.RequireDownloadEquips(Equips, null);
            if (Player.TotalDownloadEquipCount > 0)
            {
                return Player.TotalDownloadEquipCount;
            }
        }

        AspectLoading loading = new AspectLoading();
        loading.Player = Player;
        for (int i = 0; i < Equips.Length; ++i)
        {
            if (null == Equips[i] || 0 == Equips[i].nAvatarID)
            {
                continue;
            }
            LoadingAsset asset = new LoadingAsset();
            asset.equip = Equips[i];
            asset.iAspectId = (EAvatarParts)i;
            asset.AssetParts = GetAvatarParts(Equips[i].nAvatarID);
            loading.Assets.Add(asset);
        }
        return StartLoading(loading);
    }

    public int ChangePlayerAllAspect(DancePlayer Player, AvatarEquip[] Equips)
    {
        if (null == Player || null == Equips)
        {
            return 0;
        }
        // Parts beyond EAvatarParts.Total are ignored, and a shorter array leaves the remaining
        // parts as they were. A null entry takes that part off.
        for (int i = 0; i < Equips.Length && i < (int)EAvatarParts.Total; ++i)
        {
            if (null != Equips[i])
            {
                Player.SetShowAvatar((EAvatarParts)i, Equips[i].nAvatarID, Equips[i].m_DiyData);
            }
            else
            {
                Player.SetShowAvatar((EAvatarParts)i, 0, null);
            }
        }
        return ChangePlayerAllAspect(Player);
    }

    /// <summary>
    /// Puts the given avatars on and takes the given parts off.
    /// </summary>
    public int ChangePlayerAspect(DancePlayer Player, List<AvatarEquip> lstEquip, List<EAvatarParts> lstRemove, bool bCover)
    {
        if (null == Player)
        {
            return 0;
        }
        // Removals run before new avatars go on, so a part named in both lists ends up worn.
        if (null != lstRemove)
        {
            foreach (EAvatarParts ePart in lstRemove)
            {
                Player.SetShowAvatar(ePart, 0, null);
            }
        }
        if (null != lstEquip)
        {
            foreach (AvatarEquip equip in lstEquip)
            {
                if (null == equip)
                {
                    continue;
                }
                BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(equip.nAvatarID);
                if (null != avatar)
                {
                    // Each avatar lands on the part its table entry names, not on its place in the
                    // list. Ids missing from the table are dropped.
                    Player.SetShowAvatar(avatar.ePart, equip.nAvatarID, equip.m_DiyData);
                }
            }
        }
        return ChangePlayerAllAspect(Player);
    }

    /// <summary>
    /// Loads one attachment part alone; a null equip means the one the player wears there.
    /// </summary>
    public void UpdatePlayerAttach(DancePlayer Player, EAvatarParts ePart, AvatarEquip Equip)
    {
        if (null == Player)
        {
            return;
        }
        if (null == Equip)
        {
            Equip = Player.GetShowAvatar(ePart);
        }
        // Avatar id 0 means the part is empty, so it is taken off.
        if (null == Equip || 0 == Equip.nAvatarID)
        {
            Player.DeleteAspect(ePart);
            return;
        }
        List<string> listDownloadName = new List<string>();
        // When any file is missing, the download is requested and nothing loads now.
        if (!IsModelFileExistsLocal(Equip.nAvatarID, listDownloadName))
        {
            Player.RequireDownloadAttach(Equip, null);
            return;
        }
        AspectLoading loading = new AspectLoading();
        loading.Player = Player;
        loading.bAttach = true;
        LoadingAsset asset = new LoadingAsset();
        asset.equip = Equip;
        asset.iAspectId = ePart;
        asset.AssetParts = GetAvatarParts(Equip.nAvatarID);
        loading.Assets.Add(asset);
        // The count is not needed here; FinishLoading sends the part to UpdateAttach.
        StartLoading(loading);
    }

    /// <summary>
    /// The user's own player wears the bag's equipment again.
    /// </summary>
    public void ResetAvatar()
    {
        if (null == m_ControlPlayer)
        {
            return;
        }
        for (int i = 0; i < (int)EAvatarParts.Total; ++i)
        {
            AvatarItem item = Bag.Instance.GetPlayerEquip((EAvatarParts)i);
            if (null != item)
            {
                m_ControlPlayer.SetShowAvatar((EAvatarParts)i, item.ItemTableID, item.m_DiyData);
            }
            else
            {
                m_ControlPlayer.SetShowAvatar((EAvatarParts)i, 0, null);
            }
        }
        ChangePlayerAllAspect(m_ControlPlayer);
    }

    /// <summary>
    /// Another dancer changed clothes.
    /// </summary>
    public void RecvChangeAvatar(SCChangeAvatarMsg msg)
    {
        if (null == msg || null == msg.AvatarInfos)
        {
            return;
        }
        DancePlayer player = GetPlayerByCharId(msg.CharId);
        if (null == player)
        {
            return;
        }
        // Every part is cleared first, so parts not in the message end up empty.
        for (int i = 0; i < (int)EAvatarParts.Total; ++i)
        {
            player.SetShowAvatar((EAvatarParts)i, 0, null);
        }
        foreach (AvatarInfo info in msg.AvatarInfos)
        {
            if (null == info)
            {
                continue;
            }
            BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(info.TemplateId);
            if (null != avatar)
            {
                player.SetShowAvatar(avatar.ePart, info.TemplateId, info.DiyAreas);
            }
        }
        ChangePlayerAllAspect(player);
    }

    private int StartLoading(AspectLoading loading)
    {
        foreach (LoadingAsset asset in loading.Assets)
        {
            // Every part of every asset counts as one load. A player with no avatars reaches
            // FinishLoading at once with an empty list.
            loading.iWaiting += asset.AssetParts.Count;
        }
        // Copied before the loads start. If a callback runs during the loop it lowers the field,
        // and the returned count would then be wrong.
        int iWaiting = loading.iWaiting;
        if (iWaiting < 1)
        {
            FinishLoading(loading);
            return 0;
        }
        foreach (LoadingAsset asset in loading.Assets)
        {
            foreach (LoadingPart part in asset.AssetParts)
            {
                // Each callback needs its own part, and this copy keeps them apart however the
                // loop variable is captured.
                LoadingPart thePart = part;
                PlayerAssetMgr.LoadAsset(part.szName, delegate(AssetBundle Asset, ParamData Param)
                {
                    thePart.AssetData = Asset;
                    // The last callback to arrive, whichever part it belongs to, hands the whole
                    // batch over.
                    if (--loading.iWaiting == 0)
                    {
                        FinishLoading(loading);
                    }
                }, new ParamData());
            }
        }
        return iWaiting;
    }

    private void FinishLoading(AspectLoading loading)
    {
        // A batch without a player is dropped after loading.
        if (null == loading.Player)
        {
            return;
        }
        if (loading.bAttach)
        {
            // An attach batch holds exactly one asset, set up by UpdatePlayerAttach.
            loading.Player.UpdateAttach(loading.Assets[0]);
        }
        else
        {
            loading.Player.UpdateAspect(loading.Assets);
        }
        // Set to 1 once the clothes are handed to the player.
        loading.Player.LoadAspectProgress = 1f;
    }

    /// <summary>
    /// Loads the nude model of each bone set (0 boy, 1 girl), which bodies are built on.
    /// </summary>
    public void LoadNudeBone()
    {
        // Sex 0 and 1 each load their body model, and the loop value doubles as the bone index.
        for (byte bSex = 0; bSex < 2; ++bSex)
        {
            // Copied so each callback stores its model under its own bone set.
            int iBone = bSex;
            string szName = GlobalScriptInstanceMgr.Instance._DataLoader.GetNudePlayerModel(bSex, (int)EAvatarParts.Body, 0);
            if (string.IsNullOrEmpty(szName))
            {
                // A set with no nude model name is left out of the map.
                continue;
            }
            PlayerAssetMgr.LoadAsset(szName, delegate(AssetBundle Asset, ParamData Param)
            {
                if (null == Asset || null == Asset.mainAsset)
                {
                    return;
                }
                GameObject bone = Instantiate(Asset.mainAsset) as GameObject;
                if (null != bone)
                {
                    // The stored model is kept inactive, and GetNudePlayer hands out active copies
                    // of it. A later load for the same set replaces the stored one.
                    bone.SetActive(false);
                    m_mapNudeBone[iBone] = bone;
                }
            }, new ParamData());
        }
    }

    /// <summary>
    /// A fresh copy of the nude model for the bone set.
    /// </summary>
    public GameObject GetNudePlayer(int iBoneIndex)
    {
        GameObject bone;
        // Gives null until the load for that set has stored a model in the map.
        if (!m_mapNudeBone.TryGetValue(iBoneIndex, out bone) || null == bone)
        {
            return null;
        }
        GameObject copy = Instantiate(bone) as GameObject;
        copy.SetActive(true);
        return copy;
    }

    #endregion
}
