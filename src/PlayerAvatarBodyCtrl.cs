/*
 * Shows a temporary player avatar in a UI view through the PlayerRotationSliderEvent on the same
 * object. RefreshAvatar builds equipment from the avatar list plus VIP overrides, then
 * ChangePlayerDummy either rebuilds the model when the sex changes or reapplies equipment to the
 * existing one. Sex-specific touch animations are unloaded before that step and loaded after it. A
 * loading indicator stays up until the UpdatePlayerAspect event, which plays the idle animation,
 * may show the buy button and sets up touch colliders.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("rrmusic/CommonCtrl/PlayerAvatarBodyCtrl")]
public class PlayerAvatarBodyCtrl : MonoBehaviour
{
    /// <summary>
    /// Keeps Start from registering the aspect event more than once.
    /// </summary>
    private bool mStart;

    private GameObject avatarParent;
    private PlayerRotationSliderEvent rotSlider;
    private DancePlayer player;

    private GameObject objLoadingWaitEvent;
    private GameObject objOneKeyBuy;

    private void ShowIdle()
    {
        if (player)
        {
            if (player.PlayerCanFly())
                player.PlayFlyIdle();
            else
                player.PlayNormalIdle();
        }            
    }

    //!改变模式，重置成真站的姿态
    private void ResetAnimation()
    {

        if (player)
        {
            player.ResetPlayerAnimations();
        }
    }

    /// <summary>
    /// Adds each touch animation on the body layer, using the male variant when PlayerSex is 0 and
    /// the female one otherwise.
    /// </summary>
    private void LoadTouchAnim()
    {
        if (null == player) return;

        List<TouchAnimation> listTA = GlobalScriptInstanceMgr.Instance._DataLoader.GetTouchAnimation();
        if (null == listTA) return;

        bool bIsMale = player.PlayerSex == 0;
        for (int i = 0; i < listTA.Count; i++)
        {
            TouchAnimation ta = listTA[i];

            player.SetupSpecificAni(bIsMale ? ta.MaleAnimation : ta.FemaleAnimation, DancePlayer.EAnimLayer.ANIM_LAYER_BODY);
        }
    }

    /// <summary>
    /// Must run while player still refers to the model whose animations were loaded, since that
    /// player's sex chooses the variant to remove.
    /// </summary>
    private void UnloadTouchAnim()
    {
        if (null == player) return;

        List<TouchAnimation> listTA = GlobalScriptInstanceMgr.Instance._DataLoader.GetTouchAnimation();
        if (null == listTA) return;

        bool bIsMale = player.PlayerSex == 0;
        for (int i = 0; i < listTA.Count; i++)
        {
            TouchAnimation ta = listTA[i];

            player.DeleteSpecificAni(bIsMale ? ta.MaleAnimation : ta.FemaleAnimation);
        }
    }

    //!@interface 刷新外形
    public void RefreshAvatar(byte sex, int modelId, int _skinColor, List<ZenmeTec.AvatarInfo> avatarList, byte byStatureStage, List<ZenmeTec.AvatarInfo> Vipavatar, long charid)
    {
        // The loading indicator stays up and the buy button stays hidden until
        // OnPlayerAspectLoadOK runs.
        if (objLoadingWaitEvent) objLoadingWaitEvent.SetActive(true);
        if (null != objOneKeyBuy) objOneKeyBuy.SetActive(false);

        if (null == rotSlider) return;

        // Unloads before ChangePlayerDummy may replace player, so the old model's sex selects the
        // animations to remove.
        UnloadTouchAnim();

        AvatarEquip[] Equips = AvatarEquip.CreateInstance(avatarList);
        // VIP entries overwrite the equipment slot indexed by their template's part with their
        // template id and DIY data; entries without a known template are skipped.
        if (Vipavatar != null)
        {
            foreach (ZenmeTec.AvatarInfo data in Vipavatar)
            {
                if (data == null)
                    continue;
                BaseAvatar A = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(data.TemplateId);
                if (A == null) continue;
                Equips[(int)A.ePart].nAvatarID = data.TemplateId;
                Equips[(int)A.ePart].m_DiyData = data.DiyAreas;
            }
        }
        
        ChangePlayerDummy(sex, modelId,_skinColor, Equips);
        if (player)
        {
            // Id and stature are applied after the model is created or reused; if creation failed,
            // player is null and nothing more happens.
            player.CharId = charid;
            player.StatureStage = byStatureStage;

            if (player.PlayerCanFly())
                player.PlayFlyIdle();
            else
                player.PlayNormalIdle();
        }
    }

    //!改变体形，由于eSex AvatarId是整个程序通用的不可改变的属性，所以性别变更只能销毁和重建
    private void ChangePlayerDummy(byte sex, int nModelID, int _skinColor, AvatarEquip[] Equips)
    {
        //性别改变， 销毁并重建
        if (null == rotSlider) return;

        // A new model is made when there is none or when its sex differs; otherwise the existing
        // one is reused and only its equipment changes.
        if (null == rotSlider.player || rotSlider.player.PlayerSex != sex)
        {
            DestroyPlayerDummy();
            player = rotSlider.player = playerControl.CreateTempPlayer((short)nModelID, sex , DancePlayer.GetSkinColorFromInt(_skinColor), Equips);
            if (null == rotSlider.player)
            {
                return;
            }
            player.CanFlyUp = true;
            
            GameObject objPlayerDummyParent = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(sex);
            if (null != avatarParent && null != objPlayerDummyParent)
            {
                // Takes the per-sex anchor's world x and y but keeps the parent's own z, and
                // copies the anchor's scale.
                Vector3 trans = objPlayerDummyParent.transform.position;
                trans.z = avatarParent.transform.position.z;
                avatarParent.transform.position = trans;

                avatarParent.transform.localScale = objPlayerDummyParent.transform.localScale;

                player.gameObject.transform.parent = avatarParent.transform;
                player.gameObject.layer = avatarParent.layer;
            }
            player.gameObject.transform.localPosition = Vector3.zero;
            player.gameObject.transform.localRotation = Quaternion.identity;
            player.PlayerScale = player.PlayerScale;
            player.PlayerLayer = ELayer.UI2D;
            
            LoadTouchAnim();
        }
        else//性别没有改变，利用
        {
            player = rotSlider.player;
            LoadTouchAnim();
            playerControl.ChangePlayerAllAspect(player, Equips);
        }
    }

    /// <summary>
    /// Unloads touch animations first, while player is still set, then deletes the model and clears
    /// both references.
    /// </summary>
    public void DestroyPlayerDummy()
    {
        UnloadTouchAnim();

        if (null != rotSlider && null != rotSlider.player)
        {            
            playerControl.DeletePlayerObject(rotSlider.player);
            rotSlider.player = null;
        }
        player = null;
    }

    #region 监听玩家外形加载完成事件
    public void OnPlayerAspectLoadOK(object param)
    {//由同一个Player创建，并且先加载出的头部，所以这边只做以下判断即可
        // Acts only while the indicator is showing, so later aspect events neither replay idle nor
        // reshow the buy button; the touch colliders are reset on every event.
        if (objLoadingWaitEvent && objLoadingWaitEvent.activeInHierarchy)
        {
            objLoadingWaitEvent.SetActive(false);

            if (player)
            {
                if (player.PlayerCanFly())
                    player.PlayFlyIdle();
                else
                    player.PlayNormalIdle();
            }

            // The buy button appears only for an avatar whose char id differs from the controlled
            // player's.
            if (null != objOneKeyBuy && null != player && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId != player.CharId)
            {
                objOneKeyBuy.SetActive(true);
            }
        }

        ResetPlayerBodyTouchCtrl();
    }

    #endregion

    void Awake()
    {
        rotSlider = gameObject.GetComponent<PlayerRotationSliderEvent>();
        avatarParent = NGUITools.FindChild(gameObject, "Offset");
        objLoadingWaitEvent = NGUITools.FindChild(gameObject, "Loading");
        objOneKeyBuy = NGUITools.FindChild(gameObject, "BuyButton");
        if (objLoadingWaitEvent)
        {
            objLoadingWaitEvent.SetActive(false);
        }
        if (null != objOneKeyBuy) objOneKeyBuy.SetActive(false);
    }

    void Start()
    {
        if (!mStart)
        {
            EventMgr.Instance.RegisterEvent(EEventType.UpdatePlayerAspect, OnPlayerAspectLoadOK);
        }
        mStart = true;
    }

    /// <summary>
    /// Each time the view is enabled, the indicator and buy button are hidden and the animations
    /// are reset.
    /// </summary>
    void OnEnable()
    {
        if (objLoadingWaitEvent)
        {
            objLoadingWaitEvent.SetActive(false);
        }
        if (null != objOneKeyBuy) objOneKeyBuy.SetActive(false);
        ResetAnimation();
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdatePlayerAspect, OnPlayerAspectLoadOK);
        DestroyPlayerDummy();
    }

    private PlayerControl playerControl { get { return GlobalScriptInstanceMgr.Instance._PlayerControl; } }

    public void OneKeyBuy() { }

    /// <summary>
    /// Adds PlayerBodyTouchCtrl to every box collider under the model. Only colliders whose
    /// lowercased name starts with touchcollider get the player and a part id parsed from the rest
    /// of the name, e.g. TouchCollider3 gives 3. A suffix that does not parse gives 0, because
    /// TryParse sets hix to 0 on failure.
    /// </summary>
    private void ResetPlayerBodyTouchCtrl()
    {
        if (null == player) return;

        BoxCollider[] bcs = player.gameObject.GetComponentsInChildren<BoxCollider>();
        if (null == bcs) return;
        string objName;
        string token = "touchcollider";
        int hix = 0;
        for (int i = 0; i < bcs.Length; i++)
        {
            if (null == bcs[i]) continue;
            PlayerBodyTouchCtrl pbt = NGUITools.EnsureComponent<PlayerBodyTouchCtrl>(bcs[i].gameObject);
            objName = bcs[i].name.ToLower();
            if (objName.StartsWith(token))
            {
                string hx = objName.Substring(token.Length);
                int.TryParse(hx, out hix);
                pbt.PartId = hix;
                pbt.TouchPlayer = player;
            }
        }
    }
};
