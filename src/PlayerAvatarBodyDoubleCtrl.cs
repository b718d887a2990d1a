/*
 * Shows two dancer avatars side by side in a UI panel and keeps their outfits, starting poses and
 * touch colliders in step with the data passed to RefreshAvatar. RefreshAvatar builds the
 * equipment for each of the two slots and then creates or re-equips the slot's DancePlayer. It
 * then marks every box collider with a PlayerBodyTouchCtrl. The pose animation loads in the
 * background: LateUpdate polls for it each frame and plays it once it is present. A loading object
 * stays visible until two UpdatePlayerAspect events have arrived after a refresh, and OnDestroy
 * unregisters that event and destroys both dancers.
 */
using UnityEngine;
using ZenmeTec;
using System.Collections.Generic;
using System;

// 双人唱跳中的两个合唱球员身体部分

[AddComponentMenu("rrmusic/CommonCtrl/PlayerAvatarBodyDoubleCtrl")]
public class PlayerAvatarBodyDoubleCtrl : MonoBehaviour {
    private const int PLAYER_COUNT = 2;  // 固定大小
    private bool mStart = false;
    private GameObject objLoadingWaitEvent = null;  // loading界面
    /// <summary>
    /// Reset to 0 by each public RefreshAvatar; OnPlayerAspectLoadOK hides the loading object once
    /// this reaches PLAYER_COUNT.
    /// </summary>
    private int playerAvararLoadCounter = 0;        // 资源加载OK的角色计数器
    private bool canFly = false;                    // 能否飞天进入结算界面
    private int[] poseId = new int[PLAYER_COUNT];   // 初始动作ID
    /// <summary>
    /// False while a slot's pose animation is still loading; CheckAnimOK sets it true again and
    /// plays the pose.
    /// </summary>
    private bool[] animOK = new bool[PLAYER_COUNT]; // 动作读取OK
    private DancePlayer[] player = new DancePlayer[PLAYER_COUNT]; // 合作排位赛中的共享角色，目前双人合唱中做简化处理
    private GameObject[] avatarParent = new GameObject[PLAYER_COUNT]; // 角色的父节点,仅仅用来设置角色的偏移

    public bool CanFly{ // 能否飞天表现比赛结束
        get{ return canFly; }
        set{ canFly = value; }
    }

    private void ShowPose() {
        for(int i=0;i<player.Length;++i) {
            ShowPose(i);
        }
    }

    // 显示初始动作
    private void ShowPose(int index) {
        if (null != player[index]) {
            if (poseId[index] != 0) {
                // A non-zero pose id plays that animation; 0 falls back to the normal idle.
                player[index].PlayAnimation(poseId[index],player[index].GetCrossFadeTime());
            } else {
                player[index].PlayNormalIdle();
            }
        }
    }

    // 删掉原来的动作
    private void DelPose() {
        for(int i=0;i < player.Length;++i) {
            if (null != player[i] && poseId[i] != 0) {
                player[i].DeleteSpecificAni(poseId[i]);
            }
        }
    }

    // 重置动作为默认等待动作
    private void ResetAnimation() {
        for (int i = 0; i < player.Length; ++i) {
            if (null != player[i]) {
                player[i].ResetPlayerAnimations();
            }
        }
    }

    // 刷新角色的装扮
    public void RefreshAvatar( 
        byte sex1,int modelId1,int _skinColor1,List<AvatarInfo> avatarList1,byte byStatureStage1,List<AvatarInfo> Vipavatar1,long charid1,int pose1,
        byte sex2,int modelId2,int _skinColor2,List<AvatarInfo> avatarList2,byte byStatureStage2,List<AvatarInfo> Vipavatar2,long charid2,int pose2
        )
    {
        playerAvararLoadCounter = 0;
        // Has to run before poseId is overwritten, so the animations removed are the previous
        // poses and not the new ones.
        DelPose();
        poseId[0] = pose1;
        poseId[1] = pose2;
        RefreshAvatar(sex1,modelId1,_skinColor1,avatarList1,byStatureStage1,Vipavatar1,charid1,0);
        RefreshAvatar(sex2,modelId2,_skinColor2,avatarList2,byStatureStage2,Vipavatar2,charid2,1);
        // 设置默认的碰撞
        for (int i = 0; i < player.Length; ++i) {
            // Runs after both slots are rebuilt, so any newly created model also gets its
            // colliders tagged.
            ResetPlayerBodyTouchCtrl(player[i]);
        }
    }

    private void RefreshAvatar(byte sex,int modelId,int _skinColor,List<AvatarInfo> avatarList,byte byStatureStage,List<AvatarInfo> Vipavatar,long charid,int index) {
        // Shown again for every slot refresh; OnPlayerAspectLoadOK hides it.
        if (objLoadingWaitEvent) {
            objLoadingWaitEvent.SetActive(true);
        }
        // Touch animations depend on the current player's sex, so they are removed before the
        // player may be replaced; ChangePlayerDummy loads them again.
        UnloadTouchAnim(player[index]);
        AvatarEquip[] Equips = AvatarEquip.CreateInstance(avatarList);
        if (Vipavatar != null) {
            foreach (AvatarInfo info in Vipavatar) {
                if (info == null) {
                    continue;
                } else {
                    BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(info.TemplateId);
                    if (avatar == null) {
                        continue;
                    }
                    // Each VIP item overrides the equipment slot picked by its template's part,
                    // replacing whatever the regular avatar list put there; unknown templates and
                    // null entries are skipped.
                    Equips[((int)avatar.ePart)].nAvatarID = info.TemplateId;
                    Equips[((int)avatar.ePart)].m_DiyData = info.DiyAreas;
                }
            }
        }
        DancePlayer lastPlayer = ChangePlayerDummy(sex, modelId, _skinColor, Equips,index);
        // Null when creation failed, in which case no id, stature or fly flag is set.
        if(null != lastPlayer) {
            lastPlayer.CharId = charid;
            lastPlayer.StatureStage = byStatureStage;
            lastPlayer.CanFlyUp = CanFly;
        }
    }

    // 切换合作角色
    private DancePlayer ChangePlayerDummy(byte sex,int nModelID,int _skinColor,AvatarEquip[] Equips ,int index) {
        // A new model is built only when the slot is empty or the sex changed; otherwise the
        // existing model is re-equipped in place.
        if (null == player[index] || player[index].PlayerSex != sex) {
            DestroyPlayerDummy(index);
            player[index] = playerControl.CreateTempPlayer((short)nModelID, sex, DancePlayer.GetSkinColorFromInt(_skinColor), Equips);
            if (null == player[index]) {
                return player[index];
            }
            player[index].CanFlyUp = this.CanFly;
            GameObject uiMultiPlayerTrans = GlobalScriptInstanceMgr.Instance.GetOtherUIMultiPlayerTrans(sex,index);
            if (null != avatarParent[index] && null != uiMultiPlayerTrans) {
                Vector3 vPosition = uiMultiPlayerTrans.transform.position;
                // Takes x and y from the UI anchor but keeps the parent's own depth.
                vPosition.z = avatarParent[index].transform.position.z;
                avatarParent[index].transform.position = vPosition;
                avatarParent[index].transform.localScale = uiMultiPlayerTrans.transform.localScale;
                player[index].gameObject.transform.parent = avatarParent[index].transform;   
                player[index].gameObject.layer = avatarParent[index].layer;    
            }
            player[index].gameObject.transform.localPosition = Vector3.zero;
            player[index].gameObject.transform.localRotation = Quaternion.identity;
            // Runs the PlayerScale setter again with its current value now that the model has been
            // reparented.
            player[index].PlayerScale = player[index].PlayerScale;
            player[index].PlayerLayer = ELayer.UI2D;
            LoadTouchAnim(player[index]);
            if (poseId[index] != 0) {
                // Marks the pose as pending so LateUpdate plays it once HaveThisAnimation reports
                // it loaded.
                animOK[index] = false;
                player[index].SetupSpecificAni(poseId[index], DancePlayer.EAnimLayer.ANIM_LAYER_BODY);
            }
        } else if (null != player[index]) {
            LoadTouchAnim(player[index]);
            if (poseId[index] != 0) {
                animOK[index] = false;
                player[index].SetupSpecificAni(poseId[index], DancePlayer.EAnimLayer.ANIM_LAYER_BODY);
            }
            // Same sex as before: touch animations and pose are set up again, then only the
            // equipment is swapped.
            playerControl.ChangePlayerAllAspect(player[index],Equips);            
        }
        return player[index];
    }

    // 销毁角色
    public void DestroyPlayerDummy(int index) {
        // Out-of-range indexes are ignored rather than thrown.
        if(index < 0 || index >= PLAYER_COUNT){
            return;
        }
        if (null != player[index]) {
            UnloadTouchAnim(player[index]);
            playerControl.DeletePlayerObject(player[index]);
            player[index] = null;
        }
    }

    private void DestroyAllPlayerDummy() {
        for(int i=0;i < player.Length;++i) {
            DestroyPlayerDummy(i);
        }
    }

    // 角色加载完毕
    public void OnPlayerAspectLoadOK(object param) {
        // Counts every UpdatePlayerAspect event and ignores its param. Example: after a refresh
        // the first event gives 1 and keeps the loading object shown; the second gives 2 and hides
        // it.
        playerAvararLoadCounter ++;
        // Only updated while it is already shown, so a late event cannot show it again.
        if (objLoadingWaitEvent && objLoadingWaitEvent.activeInHierarchy) {
            objLoadingWaitEvent.SetActive(playerAvararLoadCounter < PLAYER_COUNT);
        }
    }

    // 对象都创建成功，获取组件
    void Awake () {
        avatarParent[0] = NGUITools.FindChild(this.gameObject, "Offset0");
        avatarParent[1] = NGUITools.FindChild(this.gameObject, "Offset1");
        objLoadingWaitEvent = NGUITools.FindChild(this.gameObject, "Loading");
        if(objLoadingWaitEvent) {
            objLoadingWaitEvent.SetActive(false);
        }
        // Both slots start with no pose pending, so LateUpdate does nothing before the first
        // refresh.
        animOK[0] = true;
        animOK[1] = true;
    }

    // Use this for initialization
    void Start() {
        // Registers the event handler only once, even if Start runs again.
        if (!mStart) {
            EventMgr.Instance.RegisterEvent(EEventType.UpdatePlayerAspect, OnPlayerAspectLoadOK);
        }
        mStart = true;
    }

    // 显示事件
    void OnEnable() {
        if(objLoadingWaitEvent) {
            objLoadingWaitEvent.SetActive(false);
        }
        ResetAnimation();
    }

    void OnDestroy() {
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdatePlayerAspect, OnPlayerAspectLoadOK);
        DelPose();
        DestroyAllPlayerDummy();
    }

    private PlayerControl playerControl {
        get { return GlobalScriptInstanceMgr.Instance._PlayerControl; }
    }
    // 加载指定角色的动作
    private void LoadTouchAnim(DancePlayer player) {
        if (null == player) {
            return;
        }
        List<TouchAnimation> tls = GlobalScriptInstanceMgr.Instance._DataLoader.GetTouchAnimation();
        if(null == tls) {
            return;
        }
        // A PlayerSex of 0 selects the male animation; any other value selects the female one.
        bool isMale = (player.PlayerSex == 0);
        for (int i = 0; i < tls.Count; ++i) {
            TouchAnimation tl = tls[i];
            player.SetupSpecificAni((isMale ? tl.MaleAnimation : tl.FemaleAnimation), DancePlayer.EAnimLayer.ANIM_LAYER_BODY);
        }
    }

    // 卸载指定角色的动作
    private void UnloadTouchAnim(DancePlayer player) {
        if (null == player) {
            return;
        }
        List<TouchAnimation> tls = GlobalScriptInstanceMgr.Instance._DataLoader.GetTouchAnimation();
        if (null == tls) {
            return;
        }
        bool isMale = (player.PlayerSex == 0);
        for (int i = 0; i < tls.Count; ++i) {
            TouchAnimation tl = tls[i];
            player.DeleteSpecificAni((isMale ? tl.MaleAnimation : tl.FemaleAnimation));
        }
    }

    // 给指定的角色配置新的碰撞控制
    private void ResetPlayerBodyTouchCtrl(DancePlayer player) {
        if (null == player) {
            return;
        }
        BoxCollider[] colliders = player.gameObject.GetComponentsInChildren<BoxCollider>();
        if(colliders == null) {
            return;
        }
        // Collider names are compared in lower case, so "TouchCollider3" and "touchcollider3" both
        // match.
        const string pattern = "touchcollider";
        int partId = 0;
        for (int i = 0; i < colliders.Length; ++i) {
            if (null == colliders[i]) {
                continue;
            }
            // Every box collider gets the component, but only names with the prefix get a part id
            // and player.
            PlayerBodyTouchCtrl ctrl = NGUITools.EnsureComponent<PlayerBodyTouchCtrl>(colliders[i].gameObject);
            string objectName = colliders[i].name.ToLower();
            if (objectName.StartsWith(pattern)) {
                string left = objectName.Substring(pattern.Length);
                // Example: "touchcollider12" leaves "12", which gives part 12; a bare
                // "touchcollider" leaves "", TryParse fails and the part id becomes 0.
                int.TryParse(left, out partId);
                ctrl.PartId = partId;
                ctrl.TouchPlayer = player;
            }
        }
    }

    void LateUpdate() {
        CheckAnimOK(0);
        CheckAnimOK(1);
    }
    private void CheckAnimOK(int index) {
        // Fires once per pending pose: animOK goes true before ShowPose, so later frames skip it.
        if (!animOK[index] && null != player[index] && player[index].HaveThisAnimation(poseId[index])) {
            animOK[index] = true;
            ShowPose(index);
        }
    }
}
