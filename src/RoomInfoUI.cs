/*
 * Fills one cloned room-list entry from a RoomInfo and owns that entry's GameObject and head-icon
 * widget. Init finds most parts with GameObject.Find using the absolute path strRoot, so the entry
 * must be active and uniquely named in the scene. The VIP decorations are instead found relative
 * to the entry object with NGUITools.FindChildComponent. Each missing part or component is
 * skipped, and Destory removes the entry and releases the head-icon widget that Init obtained.
 */
using ZenmeTec;
using UnityEngine;

public class RoomInfoUI
{
    private GameObject m_ItemObject;

    private UserHeadIconWidget m_PlayerHeadIconList;

    string m_strRoot;

    private RoomInfo m_RoomInfo;

    /// <summary>
    /// Info is dereferenced throughout without a null check, so callers must pass a non-null
    /// RoomInfo.
    /// </summary>
    public void Init(GameObject obj, string strRoot, RoomInfo Info)
    {
        m_ItemObject = obj;
        m_strRoot = strRoot;
        m_RoomInfo = Info;

        GameObject objTemp = null;
        objTemp = GameObject.Find(strRoot + "/Button/Style/Type");
        if(null != objTemp)
        {
            UISprite typeSprite = objTemp.GetComponent<UISprite>();
            if(null != typeSprite)
            {
                // Waiting rooms get the "Type2" badge and all others "Type1"; the side triangles
                // below use the same waiting test to choose yellow or red.
                if(Info.IsWaiting)
                    typeSprite.spriteName = "Type2";
                else
                    typeSprite.spriteName = "Type1"; 
            }
        }



        UISprite sprite1 = null;

        // Each side has three triangles named YellowTri0 to YellowTri2, whatever colour they end
        // up with.
        for (int i = 0; i < 3; ++i)//左
        {
            objTemp = GameObject.Find(strRoot + "/Button/Style/Left/YellowTri" + i.ToString());
            if (null != objTemp)
            {
                sprite1 = objTemp.GetComponent<UISprite>();
                if (null != sprite1)
                {
                    if (Info.IsWaiting)
                        sprite1.spriteName = "YellowTri";
                    else
                        sprite1.spriteName = "RedTri";
                }
            }
        }

        for (int i = 0; i < 3; ++i)
        {
            objTemp = GameObject.Find(strRoot + "/Button/Style/Right/YellowTri" + i.ToString());
            if (null != objTemp)
            {
                sprite1 = objTemp.GetComponent<UISprite>();
                if (null != sprite1)
                {
                    if (Info.IsWaiting)
                        sprite1.spriteName = "YellowTri";
                    else
                        sprite1.spriteName = "RedTri";
                }
            }
        }


        //设置称号
        objTemp = GameObject.Find(strRoot + "/Button/Chenghao");
        if(null != objTemp)
        {
            UILabel PopoLevlabel = objTemp.GetComponent<UILabel>();
            if(null != PopoLevlabel)
            {
                // The popularity title depends on basePlayerInfo.Sex: 0 picks TitleMale and any
                // other value picks TitleFemale. A missing level entry or missing player info
                // clears the label.
                PopularityLevel PopoLev = GlobalScriptInstanceMgr.Instance._DataLoader.GetPopularityLevel(Info.PopoLev);
                if (PopoLev != null && null != Info.basePlayerInfo)
                {
                    PopoLevlabel.text = Info.basePlayerInfo.Sex == 0 ? PopoLev.TitleMale : PopoLev.TitleFemale;
                }
                else
                    PopoLevlabel.text = "";
            }
        }


        objTemp = GameObject.Find(strRoot + "/Button/Mode");
        if(null != objTemp)
        {
            UILabel labelMode = objTemp.GetComponent<UILabel>();
            if(null != labelMode)
            {
                MESSAGE_ID msg = MESSAGE_ID.NONE;
                // A mode not listed in the switch keeps MESSAGE_ID.NONE, and the label is only
                // overwritten when the looked-up text is non-empty.
                switch((EDanceMode)Info.MusicMode)
                {
                    case EDanceMode.DANCE_MODE_DYNAMIC:
                        msg = MESSAGE_ID.MODE_DY;
                        break;
                    case EDanceMode.DANCE_MODE_TRADITIONAL:
                        msg = MESSAGE_ID.MODE_TRAD;
                        break;
                    case EDanceMode.DANCE_MODE_BATTLE:
                        msg = MESSAGE_ID.MODE_BATTLE;
                        break;
                    case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                        msg = MESSAGE_ID.MODE_DYNLOVERS;
                        break;
                    case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                        msg = MESSAGE_ID.MODE_TRADLOVERS;
                        break;
                }

                string strModeInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msg);

                if (!string.IsNullOrEmpty(strModeInfo))
                {
                    labelMode.text = strModeInfo;
                }
                
                MESSAGE_ID nMsgLv = MESSAGE_ID.MAX;
                switch ((EMusicLevel)Info.Lev)
                {
                    case EMusicLevel.EMusicLevel_Easy:
                        nMsgLv = MESSAGE_ID.DIFF_LEVEL_EASY;
                        break;
                    case EMusicLevel.EMusicLevel_Normal:
                        nMsgLv = MESSAGE_ID.DIFF_LEVEL_NORMAL;
                        break;
                    case EMusicLevel.EMusicLevel_Hard:
                        nMsgLv = MESSAGE_ID.DIFF_LEVEL_HARD;
                        break;
                    case EMusicLevel.EMusicLevel_Crazy:
                        nMsgLv = MESSAGE_ID.DIFF_LEVEL_CRAZY;
                        break;
                }
                // The difficulty text is appended after a hyphen, so mode text "Dynamic" and
                // difficulty "Hard" give "Dynamic-Hard". Levels not listed look up MESSAGE_ID.MAX.
                // If the mode text was empty, the hyphen and difficulty are appended to whatever
                // the label already held.
                string strInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(nMsgLv);

                if (!string.IsNullOrEmpty(strInfo))
                {
                    labelMode.text +="-";
                    labelMode.text += strInfo;
                }

            }
        }
        objTemp = GameObject.Find(strRoot + "/Button/VIP");
        if(null != objTemp)
        {
            // The VIP marker shows for any VipLev above 0.
            objTemp.SetActive((Info.VipLev > 0) ? true : false);
        }
        objTemp = GameObject.Find(strRoot + "/Button/Background");
        if(null != objTemp)
        {
            UISprite sp = objTemp.GetComponent<UISprite>();
            if(null != sp)
            {
                // A wedding room takes precedence over pass mode; for any other room the
                // template's background sprite is left unchanged.
                if (Info.bWedding)
                {
                    sp.spriteName = "LoverRoomBack";
                }
                else if (Info.IsPassMode)
                {
                    sp.spriteName = "RoomBackMission";
                }

            }
        }

        objTemp = GameObject.Find(strRoot + "/Button/Lock");
        if(null != objTemp)
        {
            // The lock icon shows only for Lock == 1; any other value hides it.
            objTemp.SetActive((Info.Lock == 1) ? true : false);
        }

        objTemp = GameObject.Find(strRoot + "/Button/");

        objTemp = GameObject.Find(strRoot + "/Button/Text/Observer");
        if(null != objTemp)
        {
            UILabel Text = objTemp.GetComponent<UILabel>();
            if(null != Text)
            {
                Text.text = Info.RoomMemCount;
            }
        }

        objTemp = GameObject.Find(strRoot + "/Button/Text/RoomID");
        if(null != objTemp)
        {
            UILabel Text = objTemp.GetComponent<UILabel>();
            if(null != Text)
            {
                Text.text = Info.RoomID.ToString();
            }
        }

        //新人场标示
        objTemp = GameObject.Find(strRoot + "/Button/New");
        if (null != objTemp)
        {
            // This marker reflects the room list's current channel rather than a field of this
            // room, so every entry shows it while the novice channel is active.
            objTemp.SetActive((RoomListMgrNew.Instance.RoomChannel == RoomChannel.NOVICE));
        }

        //add eventlist
        objTemp = GameObject.Find(strRoot + "/Button");
        if (null != objTemp)
        {
            RoomListEvent evt = objTemp.GetComponent<RoomListEvent>();
            if (null != evt)
            {
                // Handing the RoomInfo to the button's event component lets the click handler act
                // on this room.
                evt.InfoRoom = Info;
            }
        }


        // All four player slots are hidden first, then the first MemberCount slots are shown as
        // "Boy" or "Girl" according to IsMemberMale. A slot that was not found is skipped, but a
        // MemberCount above 4 indexes past the four-element array and throws.
        UISprite[] sprite = new UISprite[4];
        for (int i = 0; i < 4; ++i)
        {
            objTemp = GameObject.Find(strRoot + "/Button/PlayerNumber/Empty/Empty" + i.ToString());
            if (null != objTemp)
            {
                sprite[i] = objTemp.GetComponent<UISprite>();
                objTemp.SetActive(false);
            }
        }

        for (int i = 0; i < Info.MemberCount; ++i)
        {
            if (null == sprite[i])
                continue;

            if(Info.IsMemberMale(i))
            {
                sprite[i].spriteName = "Boy";
            }
            else
            {
                sprite[i].spriteName = "Girl";
            }
            sprite[i].gameObject.SetActive(true);
        }

        objTemp = GameObject.Find(strRoot + "/Button/Photo");
        if (null != objTemp)
        {
            UITexture text = objTemp.GetComponent<UITexture>();

            // Passes the previous widget in and keeps the returned one, which Destory later
            // releases.
            m_PlayerHeadIconList = UserHeadIconWidget.ChangeUserHeadIconWidget(m_PlayerHeadIconList, Info.HeadIcon, text);
		}

		//头像、昵称框
        if (m_RoomInfo != null)
        {
            //头像
            VipHeadIcon headIcon = NGUITools.FindChildComponent<VipHeadIcon>(m_ItemObject, "Button/VipHead");
            if (headIcon)
            {
                // Each VIP decoration gets the decal id for its own style from the same player
                // info; the Unity bool test skips components that are absent.
                headIcon.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_RoomInfo.basePlayerInfo, EVipResStyle.Head));
            }

            //昵称框
            VipName vipName = NGUITools.FindChildComponent<VipName>(m_ItemObject, "Button/VipName");
            if (vipName)
            {
                vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_RoomInfo.basePlayerInfo, EVipResStyle.Name));
            }

			//舞台框
            UIPlayerTitle playerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(m_ItemObject, "Button/Player");
            if (playerTitle)
            {
                playerTitle.ResetInfo(m_RoomInfo.basePlayerInfo);
            }
		}

		//邀请入场边框
		if (m_RoomInfo != null)
		{
			VipInviteRoom vipInviteRoom = NGUITools.FindChildComponent<VipInviteRoom>(m_ItemObject, "Button/VipInviteRoom");
			if (vipInviteRoom)
			{
				vipInviteRoom.Reset(DiamondMemberMgr.Instance.GetVipDecalId(m_RoomInfo.basePlayerInfo, EVipResStyle.InviteRoom));
			}
		}


		objTemp = GameObject.Find(strRoot + "/Button/Player/Name");
        if (null != objTemp)
        {
            UILabel text = objTemp.GetComponent<UILabel>();
            if (null != text)
            {
                // The name label is filled last, from Info.Name.
                text.text = Info.Name;
            }
        }
    }

    /// <summary>
    /// Clearing m_ItemObject after DestroyImmediate makes a repeated call skip the destroy step.
    /// </summary>
    public void Destory()
    {
        if (null != m_ItemObject)
        {
            GameObject.DestroyImmediate(m_ItemObject);
            m_ItemObject = null;
        }

        UserHeadIconWidget.ReleaseUserHeadIconWidget(m_PlayerHeadIconList);
        m_PlayerHeadIconList = null;
    }
}
