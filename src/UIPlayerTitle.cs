/*
 * Lays out and fills a title row of NGUI widgets: a name label, a VIP sprite, a tag group and a
 * guild label. Init finds the children by name and stores their starting local positions.
 * ResetInfo writes the text, colours and VIP sprite from a player's data. LateUpdate then works
 * out from that state, each frame, where the name and tag should sit. Because of
 * ExecuteInEditMode, both Awake and LateUpdate also run in the editor.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("rrmusic/Player/PlayerTitle")]
public class UIPlayerTitle : MonoBehaviour
{
    /// <summary>
    /// Gap added between the right edge of the name and the tag when the tag is placed after the
    /// name.
    /// </summary>
    public float Blank = 0.0f;
    /// <summary>
    /// Read only in the TYPE2 layout, where it decides whether the name and tag may move at all.
    /// </summary>
    public bool SetY = false;
    public EPlayerTitleType Type = EPlayerTitleType.TYPE1;
    private EPlayerTitleType LastType = EPlayerTitleType.TYPE1;

    public UISprite sprVipLevel = null;
    public UILabel labName = null;
    public GameObject TagGroup = null;
    public UILabel labTag = null;
    public UISprite sprTagBack = null;
    public UILabel labGuild = null;

    /// <summary>
    /// Starting positions saved by Init; each frame the layout starts again from these, so shifts
    /// never add up across frames.
    /// </summary>
    private Vector3 vOldVipLevelPos = Vector3.zero;
    private Vector3 vOldNamePos = Vector3.zero;
    private Vector3 vOldGuildPos = Vector3.zero;
    private Vector3 vOldTagPos = Vector3.zero;

    // Use this for initialization
    void Awake()
    {
        Init();
    }

    private void Init()
    {
        LastType = Type;
        sprVipLevel = NGUITools.FindChildComponent<UISprite>(gameObject, "VipLevel");
        if (null != sprVipLevel)
        {
            vOldVipLevelPos = sprVipLevel.transform.localPosition;
        }
        labName = NGUITools.FindChildComponent<UILabel>(gameObject, "Name");
        if (null != labName)
        {
            vOldNamePos = labName.transform.localPosition;
        }
        // The tag label and its backing sprite are searched only inside TagGroup, and LateUpdate
        // moves the whole group.
        TagGroup = NGUITools.FindChild(gameObject, "TagGroup");
        if (null != TagGroup)
        {
            labTag = NGUITools.FindChildComponent<UILabel>(TagGroup, "Tag");
            sprTagBack = NGUITools.FindChildComponent<UISprite>(TagGroup, "Back");
            vOldTagPos = TagGroup.transform.localPosition;
        }
        labGuild = NGUITools.FindChildComponent<UILabel>(gameObject, "GuildName");
        if (null != labGuild)
        {
            vOldGuildPos = labGuild.transform.localPosition;
        }
    }

    void LateUpdate()
    {
            bool bShowVipLevel = false;
            // Tag visibility comes from the label text, not from whether TagGroup is active.
            bool bShowTag = (null != labTag) ? !String.IsNullOrEmpty(labTag.text) : false;

            if (null != sprVipLevel)
            {
                if (!String.IsNullOrEmpty(sprVipLevel.spriteName))
                {
                    // Gets the level back from the sprite name by dropping its first three
                    // characters: "VIP5" gives "5", which parses to 5. "VIP0" or text that won't
                    // parse leaves 0, so the badge counts as hidden.
                    string strVipLevel = sprVipLevel.spriteName.Substring(3);
                    int iVipLevel = 0;
                    if (!String.IsNullOrEmpty(strVipLevel))
                    {
                        int.TryParse(strVipLevel, out iVipLevel);
                    }
                    if (iVipLevel > 0)
                    {
                        bShowVipLevel = true;
                    }
                }
            }

            Vector3 vVipLevelPos = vOldVipLevelPos;
            Vector3 vNamePos = vOldNamePos;
            Vector3 vTagPos = vOldTagPos;

            switch (Type)
            {
                case EPlayerTitleType.TYPE1:
                    {
                        if (!bShowVipLevel)
                        {   // VIP等级隐藏, 则名字左移
                            // Only x is taken from the VIP slot, so the name moves into the
                            // badge's place but keeps its own height and depth.
                            vNamePos = new Vector3(vVipLevelPos.x, vNamePos.y, vNamePos.z);
                        }
                        if (bShowTag)
                        {   // 显示群英会标签, 则标签在名字的右边
                            // Worked example: name at x=10, relative text width 4, scale.x 20 and
                            // Blank 5 put the tag at 10 + 4*20 + 5 = 95.
                            vTagPos = new Vector3(vNamePos.x + labName.textRelativeSize.x * labName.transform.localScale.x + Blank, vNamePos.y, vNamePos.z);
                        }
                    }
                    break;
                case EPlayerTitleType.TYPE2:
                    {
                        if (!bShowVipLevel)
                        {   // VIP等级隐藏, 显示占位置
                            // Without SetY the name stays where it started, leaving the badge
                            // space empty.
                            if (SetY)
                            {
                                vNamePos = vVipLevelPos;
                            }
                        }
                        if (bShowTag)
                        {   // 显示群英会标签, 则标签在名字的右边
                            // Without SetY the tag stays at its starting position whatever the
                            // name's width.
                            if (SetY)
                            {
                                vTagPos = new Vector3(vNamePos.x + labName.textRelativeSize.x * labName.transform.localScale.x + Blank, vNamePos.y, vNamePos.z);
                            }
                        }
                    }
                    break;
            }

            if (null != labName)
            {
                labName.transform.localPosition = vNamePos;
            }
            if (null != TagGroup)
            {
                TagGroup.transform.localPosition = vTagPos;
            }
    }

    public void ResetInfo(String szName, byte bSex, int iVipLvl, int iTagId, String szGuildName) 
    {
        if (null != labName)
        {
            labName.text = szName;
            labName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(bSex);
            labName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(bSex);
        }

        if (null != sprVipLevel)
        {
            bool bShow = false;
            string szVipName = "VIP0";
            if (iVipLvl > 0)
            {   // vip0不显示
                // A level is shown only when it is above zero and no higher than the number of VIP
                // levels loaded. Any other value falls back to "VIP0".
                if (GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevelCount() >= iVipLvl)
                {
                    szVipName = "VIP" + iVipLvl.ToString();
                    sprVipLevel.spriteName = szVipName;
                    if (null != sprVipLevel.sprite)
                    {
                        // Sizes the sprite to its atlas rect so the badge draws at its native
                        // pixel size.
                        sprVipLevel.transform.localScale = new Vector3(sprVipLevel.sprite.outer.width, sprVipLevel.sprite.outer.height, 1);
                    }
                    bShow = true;
                }
            }

            // Always writes a name, even when hidden, so that LateUpdate reads level 0 for a
            // rejected level.
            sprVipLevel.spriteName = szVipName;
            sprVipLevel.gameObject.SetActive(bShow);
        }

        bool bShowTag = false;
        // An id with no matching tag hides the group but leaves the old tag text as it was.
        PlayerTag tag = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag(iTagId);
        if (null != tag)
        {
            bShowTag = true;
            if (null != labTag)
            {
                labTag.text = tag.Word;
                labTag.color = NGUITools.ParseColor(tag.FontColor, 0);
            }
            if (null != sprTagBack)
            {
                sprTagBack.color = NGUITools.ParseColor(tag.BgColor, 0);
            }
        }
        if (null != TagGroup)
        {
            TagGroup.SetActive(bShowTag);
        }

        if (null != labGuild)
        {
            // A null guild name is stored as an empty string.
            if (szGuildName == null) szGuildName = String.Empty;
            labGuild.text = szGuildName;
        }
    }

    public void ResetInfo(ZenmeTec.PlayerBaseInfo info)
    {
        if (null != info)
        {
            // The unsigned or narrower record fields are cast to int before going to the main
            // overload.
            ResetInfo(info.Name, info.Sex, info.VipLevel, (int)info.TagId, info.GuildName);
        }
        else
        {
            // A null record clears the title with an empty name, sex 0 and levels 0.
            ResetInfo("", 0, 0, 0, "");
        }
    }

    public void ResetInfo(ZenmeTec.BusinessCardInfo info)
    {
        if (null != info)
        {
            ResetInfo(info.Name, info.Sex, info.VipLevel, (int)info.TagId, info.GuildName);
        }
        else
        {
            ResetInfo("", 0, 0, 0, "");
        }
    }
}
