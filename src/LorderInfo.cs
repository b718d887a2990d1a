/*
 * Fills the leader section of a match room with the room leader's name, room id, profile card
 * details, head icon and VIP decorations. Init has to run first to look up the widgets under the
 * given root. SetInfo then reads the leader from MatchRoom and writes whatever widgets were found.
 * The head icon widget is owned by this object, and Destory releases it; SetInfo calls Destory
 * itself so that repeated refreshes replace the old icon.
 */
using UnityEngine;
using System;
using ZenmeTec;

/// <summary>
/// A plain object rather than a component; its owner drives it through Init, SetInfo and Destory.
/// </summary>
public class LorderInfo
    {
        // 道场主名称
        private UILabel m_NameLabel = null;
		private UILabel m_TitleLabel = null;
		
		// 距离
		private UILabel m_DisLabel = null;
		
		// 星座
		private UILabel m_ConstellationLabel = null;
		
		// 等级
		private UILabel m_LevLabel = null;
		
		// 年龄
		private UILabel m_AgeLabel = null;

        // 神秘邀请码
        private UILabel m_RoomIDLabel = null;

        // 地址
        private UILabel m_AddrLabe = null;

        // 头像
        private UITexture m_HeadTex = null;
        /// <summary>
        /// Created by ChangeUserHeadIconWidget and kept until Destory releases it.
        /// </summary>
        private UserHeadIconWidget m_headIconWidget = null;

        // VIP
        private VipName m_vipName = null;
        private VipHeadIcon m_vipHead = null;

        private UIPlayerTitle m_PlayerTitle = null;
        
        public LorderInfo()
        {
                    
        }
        
        /// <summary>
        /// Any object not found leaves its field null, and SetInfo skips those widgets.
        /// </summary>
        public void Init(string strRoot)
        {
            GameObject objTemp = null;

            objTemp = GameObject.Find(strRoot + "/Top/ID/Id");
            if (null != objTemp)
                m_RoomIDLabel = objTemp.GetComponent<UILabel>();

            // 道场主名称
            objTemp = GameObject.Find(strRoot + "/Top/LorderName");
            if (null != objTemp)
                m_NameLabel = objTemp.GetComponent<UILabel>();

            // 年龄
            objTemp = GameObject.Find(strRoot + "/LorderInfo/Info/Age");
            if (null != objTemp)
                m_AgeLabel = objTemp.GetComponent<UILabel>();

            // 称号
            objTemp = GameObject.Find(strRoot + "/LorderInfo/Info/Chenghao/Label");
            if (null != objTemp)
                m_TitleLabel = objTemp.GetComponent<UILabel>();

            // 地址
            objTemp = GameObject.Find(strRoot + "/LorderInfo/Info/City");
            if (null != objTemp)
                m_AddrLabe = objTemp.GetComponent<UILabel>();

            // 距离
            objTemp = GameObject.Find(strRoot + "/LorderInfo/Info/Distance");
            if (null != objTemp)
                m_DisLabel = objTemp.GetComponent<UILabel>();

            // 等级
            objTemp = GameObject.Find(strRoot + "/LorderInfo/Info/Level/Label");
            if (null != objTemp)
                m_LevLabel = objTemp.GetComponent<UILabel>();

            // 星座
            objTemp = GameObject.Find(strRoot + "/LorderInfo/Info/Xingzuo");
            if (null != objTemp)
                m_ConstellationLabel = objTemp.GetComponent<UILabel>();

            objTemp = GameObject.Find(strRoot + "/LorderInfo/Photo/PhotoTexture");
            if (null != objTemp)
                m_HeadTex = objTemp.GetComponent<UITexture>();

            objTemp = GameObject.Find(strRoot + "/LorderInfo/Photo/VipHead");
            if (null != objTemp)
                m_vipHead = objTemp.GetComponent<VipHeadIcon>();

            objTemp = GameObject.Find(strRoot + "/Top/VipName");
            if (null != objTemp)
                m_vipName = objTemp.GetComponent<VipName>();

            objTemp = GameObject.Find(strRoot + "/LorderInfo/Player");
            if (null != objTemp)
                m_PlayerTitle = objTemp.GetComponent<UIPlayerTitle>();
        }

        public void SetInfo()
        {
            // The old icon is released before the lookup, so if the leader is not found the texts
            // keep their previous values but the icon widget is gone.
            Destory();
            RoomMemberInfo memberInfo = MatchRoom.Instance.GetObserver(MatchRoom.Instance.LeaderID);
            if (memberInfo == null)
                return;

            // 头像设置
            m_headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_headIconWidget, memberInfo.HeadIconId, m_HeadTex);

            if (null != m_NameLabel)
            {
                m_NameLabel.text = memberInfo.Name;

                if (null != m_NameLabel)
                {
                    m_NameLabel.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(memberInfo.Sex);
                    m_NameLabel.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(memberInfo.Sex);
                }
            }

            if (null != m_RoomIDLabel)
                m_RoomIDLabel.text = MatchRoom.Instance.RoomID.ToString();

            if (MatchRoom.Instance.LeaderCardInfo != null)
            {
                if (null != m_ConstellationLabel) // 星座
                {
                    int id = MatchRoom.Instance.LeaderCardInfo.ConstellationId;
                    // The constellation text id is ARIES offset by the id, so id 0 gives ARIES and
                    // each higher id the message id that follows.
                    m_ConstellationLabel.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ARIES + id);
                    
                }

                if (MatchRoom.Instance.LeaderCardInfo.Birthday != null)
                {
                    if (null != m_AgeLabel) // 年龄
                    {
                        DateTime CurDate = new DateTime();

                        // A birthday that cannot be parsed leaves the age label unchanged.
                        if (DateTime.TryParse(MatchRoom.Instance.LeaderCardInfo.Birthday, out CurDate))
                        {
                            DateTime NowDate = GlobalValue.ServerSysDateTime;
                            // Subtracts one when the birthday has not yet come around this year by
                            // the server date, e.g. with a birth month of 8 and a current month of
                            // 3, a year difference of 24 gives 23.
                            int nAge = NowDate.Year - CurDate.Year;
                            if (NowDate.Month < CurDate.Month || (NowDate.Month == CurDate.Month && NowDate.Day < CurDate.Day))
                            {
                                nAge--;
                            }
                            m_AgeLabel.text = nAge.ToString();
                        }
                    }
                }

                // When Open is false the location is replaced with the KEEP_SECRET text.
                if (MatchRoom.Instance.LeaderCardInfo.Open)
                {
                    if (null != m_AddrLabe)
                        m_AddrLabe.text = MatchRoom.Instance.LeaderCardInfo.Location;
                }
                else
                {
                    string strAddr = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.KEEP_SECRET);
                    if (null != m_AddrLabe)
                        m_AddrLabe.text = strAddr;
                }

                if (null != m_DisLabel)
                    m_DisLabel.text = MathUtility.CalculateDistanceString(MatchRoom.Instance.LeaderCardInfo);
            }

            // The VIP decals and title are reset on every call, even when no card info is present.
            if (null != m_vipHead)
                m_vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(memberInfo.PlayerBaseInfo, EVipResStyle.Head));

            if (null != m_vipName)
                m_vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(memberInfo.PlayerBaseInfo, EVipResStyle.Name));

            if (null != m_PlayerTitle)
            {
                m_PlayerTitle.ResetInfo(memberInfo.PlayerBaseInfo);
            }
        }

        /// <summary>
        /// Can run more than once: the field is nulled after release, so a second call finds
        /// nothing to release.
        /// </summary>
        public void Destory()
        {
            if (m_headIconWidget != null)
            {
                UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidget);
                m_headIconWidget = null;
            }
        }
    }
