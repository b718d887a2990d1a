/*
 * Drives a VIP panel that shows the player's VIP level and recharge progress toward the next
 * level, plus the reward state and description lines of one selected VIP level. The constructor
 * caches widgets found under fixed child paths, subscribes RefreshVMIPInfo to the Refresh_VIPLEVEL
 * event and then sets SelLvl. The SelLvl setter clamps the level and fires that event, so each
 * selection change, and each fire of the event from elsewhere, redraws the whole panel. The left
 * and right buttons, the award button's Param and the description grid all follow _iSelLvl. Clear
 * tears down the generated description entries before each rebuild.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UI_VMIPPage
{
    private GameObject      _objGroup = null;

    //右边的说明
    private List<UI_VIPText> _VipRightGroupLst                       = null;
    private UIGrid          _gridVipRightGroup                      = null;
    private UICenterOnChild _centerVipRightGroup                    = null;
    /// <summary>
    /// Hidden template that is cloned once for each description line of the selected level.
    /// </summary>
    private GameObject      _objCopyVipRightTxt                     = null;

    //VIP信息
    private UILabel         _labSelfVipLvl1                        = null;
    private GameObject      _objTips                                = null;
    private UILabel         _labNeedMoney                           = null;
    private UILabel         _labNextVipLvl                          = null;
    private UISlider        _sliderVipExp                           = null;
    private UILabel         _labVipExp                              = null;

    //领奖信息
    private GameObject      _objAwardBtn                            = null;
    private UILabel         _labAwardVipLvl                         = null;
    private UILabel         _labAwardVipLvl1                        = null;
    private UILabel         _labAwardVipLvl2                        = null;
    /// <summary>
    /// Gets the selected level as Param on every refresh.
    /// </summary>
    private VMIPEvent       _event                                  = null;
    private GameObject      _objReceived                            = null;
    private GameObject      _objReceiveLabel                        = null;
    private GameObject      _objShowLabel                           = null;

    // 引导
    private TweenColor _objTweenColor;
    private TweenColor _objTweenColor1;
    private TweenColor _objTweenColor2;
    /// <summary>
    /// The scale tween pulses the award button when a reached level's reward is unclaimed; the
    /// colour tweens run when the level is not yet reached.
    /// </summary>
    private TweenScale _objTweenScale;

    //选择按钮
    private GameObject      _objLeftBtn                             = null;
    private GameObject      _objRightBtn                            = null;

    //数据
    private int             _iSelLvl                                = -1;

    /// <summary>
    /// When objMain is null it returns before any lookup or subscription, leaving every widget
    /// field null; the other methods null-check each widget.
    /// </summary>
    public UI_VMIPPage(GameObject objMain)
    {
        _objGroup = objMain;
        if (null == _objGroup)
        {
            return;
        }
        
        _VipRightGroupLst = new List<UI_VIPText>();
        _gridVipRightGroup = NGUITools.FindChildComponent<UIGrid>(_objGroup, "Middle/Panel/Grid");
        // Same node as the grid; assigned through the UICenter property rather than the field.
        UICenter = NGUITools.FindChildComponent<UICenterOnChild>(_objGroup, "Middle/Panel/Grid");
        _objCopyVipRightTxt = NGUITools.FindChild(_objGroup, "Middle/Panel/RightDecBase");
        if (null != _objCopyVipRightTxt)
        {
            // Keeps the template itself from showing as an extra line.
            _objCopyVipRightTxt.SetActive(false);
        }
        
        _objTips                    = NGUITools.FindChild(objMain, "Top/Label");
        _labSelfVipLvl1             = NGUITools.FindChildComponent<UILabel>(objMain, "Top/VipLvl");
        _labNeedMoney               = NGUITools.FindChildComponent<UILabel>(objMain, "Top/Label/Num");
        _labNextVipLvl              = NGUITools.FindChildComponent<UILabel>(objMain, "Top/Label/VipLvl");
        _sliderVipExp               = NGUITools.FindChildComponent<UISlider>(objMain, "Top/Slider");
        _labVipExp                  = NGUITools.FindChildComponent<UILabel>(objMain, "Top/VipExp");

        _objAwardBtn                = NGUITools.FindChild(objMain, "Middle/AwardButton");
        _labAwardVipLvl             = NGUITools.FindChildComponent<UILabel>(objMain, "Middle/AwardButton/VipLvl");
        _labAwardVipLvl1            = NGUITools.FindChildComponent<UILabel>(objMain, "Middle/AwardButton/VipLvl1");
        _labAwardVipLvl2            = NGUITools.FindChildComponent<UILabel>(objMain, "Middle/Top/VipLvl");
        _event = NGUITools.FindChildComponent<VMIPEvent>(objMain, "Middle/AwardButton");
        _objReceived                = NGUITools.FindChild(objMain, "Middle/AwardButton/Received");
        _objReceiveLabel            = NGUITools.FindChild(objMain, "Middle/ReceiveGift");
        _objShowLabel               = NGUITools.FindChild(objMain, "Middle/ShowGift");

        _objTweenColor = NGUITools.FindChildComponent<TweenColor>(objMain, "Middle/AwardButton");
        _objTweenColor1 = NGUITools.FindChildComponent<TweenColor>(objMain, "Middle/AwardButton/Vip");
        _objTweenColor2 = NGUITools.FindChildComponent<TweenColor>(objMain, "Middle/AwardButton/VipLvl");
        _objTweenScale = NGUITools.FindChildComponent<TweenScale>(objMain, "Middle/AwardButton");

        _objLeftBtn = NGUITools.FindChild(objMain, "Middle/LeftButton");
        _objRightBtn = NGUITools.FindChild(objMain, "Middle/RightButton");

        // Must be registered before SelLvl is set below, because the setter fires this event and
        // that first fire is what fills the panel.
        EventMgr.Instance.RegisterEvent(EEventType.Refresh_VIPLEVEL, new HandleEvent(RefreshVMIPInfo));

        // 设置默认显示的VIP等级：如果是VIP玩家则用当前VIP等级加一作为默认值，如果当前VIP等级为0（非VIP）则默认为1
        int iDefaultVipLvl = 1;
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer
            && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsVip())
        { iDefaultVipLvl = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl + 1; }
        // Example: a VIP 3 player starts on level 4, a non-VIP on 1; a player already at the top
        // level is clamped back to that level by the setter.
        SelLvl = iDefaultVipLvl;
        // The panel is built hidden; Visble(true) shows it.
        Visble(false);
    }

    //更新我的VIP等级与自己的VIP等级说明
    public void RefreshVMIPInfo(object obj)
    {
        // obj is ignored. Without a player the progress and reward-state block is skipped, but the
        // selected-level labels, arrow buttons and description list below still refresh.
        ControlPlayer control  = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        if( null != control )
        {
            int iLvl = control.VipLvl;
            if( null != _labSelfVipLvl1 )
            {
                _labSelfVipLvl1.text = "VIP" + (iLvl).ToString();
            }
            
            //设置VIP经验
            VIPLevel vipLvl = GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevel(iLvl + 1);
            // Progress is measured against the next level's config. Example: TotalRecharge 300 and
            // Experience 500 give slider 0.6, text "300/500" and 200 still needed; an Experience
            // of 0 gives slider 0 instead of dividing by zero.
            if (null != vipLvl)
            {
                if (null != _sliderVipExp)
                {
                    _sliderVipExp.sliderValue = vipLvl.Experience == 0 ? 0 : ((float)control.TotalRecharge) / (float)vipLvl.Experience;
                }
                if (null != _labVipExp)
                {
                    _labVipExp.text = control.TotalRecharge.ToString() + "/" + vipLvl.Experience.ToString();
                }
                if (null != _labNeedMoney)
                {
                    _labNeedMoney.text = (vipLvl.Experience - control.TotalRecharge).ToString();
                }
                if (null != _labNextVipLvl)
                {
                    _labNextVipLvl.text = "VIP" + (iLvl + 1);
                }
            }
            else if (_objTips)
            {
                // No config for the next level means the player is at the top, so the next-level
                // tip is hidden.
                _objTips.SetActive(false);
            }

            // Every reward indicator and tween is reset first, and exactly one state is switched
            // on below, so nothing from the previous selection lingers.
            if (null != _objReceived)
            {
                _objReceived.SetActive(false);
            }
            if (null != _objReceiveLabel)
            {
                _objReceiveLabel.SetActive(false);
            }
            if (null != _objShowLabel)
            {
                _objShowLabel.SetActive(false);

            }
            if (null != _objTweenColor)
            {
                _objTweenColor.enabled = false;
            }
            if (null != _objTweenColor1)
            {
                _objTweenColor1.enabled = false;
            }
            if (null != _objTweenColor2)
            {
                _objTweenColor2.enabled = false;
            }
            if (null != _objTweenScale)
            {
                _objTweenScale.enabled = false;
            }

			if (
            	( null			!= _objAwardBtn )
            )
            {
            	// Disabling a tween leaves its last value in place, so scale and background colour
            	// are put back to rest values by hand.
            	_objAwardBtn.transform.localScale = Vector3.one;

	            GameObject objBG = NGUITools.FindChild(_objAwardBtn, "Background");
	            if (
	            	(null != objBG)
	            )
	            {
		            UISlicedSprite uiSP = objBG.GetComponent<UISlicedSprite>();
		            if (
		            	(null != uiSP)
		            )
		            {
		                uiSP.color = new Color(1, 1, 1, 1);
		            }
		        }
            }

            // Three outcomes: level reached and its flag set shows Received; reached with the flag
            // clear or no config shows the claim label with the scale pulse; not reached shows the
            // preview label with the colour tweens.
            if (control.VipLvl >= SelLvl)
            {
                VIPLevel lvl = GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevel(SelLvl);
                if (null != lvl && control.GetFlag(lvl.Flag))
                {
                    if (null != _objReceived)
                    {
                        _objReceived.SetActive(true);
                    }
                }
                else
                {
                    if (null != _objReceiveLabel)
                    {
                        _objReceiveLabel.SetActive(true);
                    }

                    if (null != _objTweenScale)
                    {
                        _objTweenScale.enabled = true; 
                    }
                }
            }
            else
            {
                if (null != _objShowLabel)
                {
                    _objShowLabel.SetActive(true);
    
                }
                if (null != _objTweenColor)
                {
                    _objTweenColor.enabled = true;
                }
                if (null != _objTweenColor1)
                {
                    _objTweenColor1.enabled = true;
                }
                if (null != _objTweenColor2)
                {
                    _objTweenColor2.enabled = true;
                }
            }

        }

        if (null != _labAwardVipLvl)
        {
            _labAwardVipLvl.text = SelLvl.ToString();
        }
        if (null != _labAwardVipLvl1)
        {
            _labAwardVipLvl1.text = "VIP" + SelLvl.ToString();
        }
        if (null != _labAwardVipLvl2)
        {
            _labAwardVipLvl2.text = "VIP" + SelLvl.ToString();
        }
        if (null != _event)
        {
            _event.Param = _iSelLvl;
        }

        // Button visibility follows the setter's clamp range of 1 to count: with 10 levels,
        // selecting 10 hides the right button and selecting 1 hides the left.
        int iCount = GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevelCount();
        if (null != _objRightBtn)
        {
            bool bActive = false;
            if (_iSelLvl < iCount)
            {
                bActive = true;
            }

            _objRightBtn.SetActive(bActive);
        }
        if (null != _objLeftBtn)
        {
            bool bActive = false;
            if (_iSelLvl > 1)
            {
                bActive = true;
            }

            _objLeftBtn.SetActive(bActive);
        }

        #region updateRightGroup
        if (null != _VipRightGroupLst
            && null != _objCopyVipRightTxt
            && null != _gridVipRightGroup )
        {
            // Old entries are cleared first so lines of the previously selected level don't remain
            // alongside the new ones.
            Clear();

            VIPLevel lvl = GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevel(SelLvl);
            if( null != lvl )
            {
                if (null != lvl.MSGID)
                {
                    for (int i = 0; i < lvl.MSGID.Count; i++)
                    {
                        // Each entry clones the template under the grid, given the level, its
                        // index and the message text looked up from the level's MSGID.
                        UI_VIPText vipText = new UI_VIPText(SelLvl, i, _objCopyVipRightTxt, _gridVipRightGroup.gameObject.transform, GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(lvl.MSGID[i]));
                        _VipRightGroupLst.Add(vipText);
                    }
                }

            }


            if( null != _gridVipRightGroup )
            {
                // The grid lays out the new entries, then the view re-centres on the first one.
                _gridVipRightGroup.Reposition();
            }
            if (null != UICenter)
            {
                UICenter.MoveIndex(0);
            }
        }
        #endregion

    }

    /// <summary>
    /// The setter clamps to 1 through the level-table count, so 0 becomes 1 and 12 with 10 levels
    /// becomes 10; with no table the value is stored unclamped. It fires Refresh_VIPLEVEL on every
    /// set, even when the value is unchanged.
    /// </summary>
    public int SelLvl
    {
        get
        {
            return _iSelLvl;
        }
        set
        {
            int iValue = value;
            List<VIPLevel> lvls = GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevel();
            if( null != lvls )
            {
                if (iValue < 1)
                {
                    iValue = 1;
                }
                if (iValue > lvls.Count)
                {
                    iValue = lvls.Count;
                }
            }

            _iSelLvl = iValue;
            EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLEVEL, null);
        }
    }

    /// <summary>
    /// Each entry releases itself through its own Clear before the list is emptied; null slots are
    /// skipped.
    /// </summary>
    public void Clear()
    {
        if (null != _VipRightGroupLst)
        {
            for (int i = 0; i < _VipRightGroupLst.Count; i++)
            {
                if (null == _VipRightGroupLst[i])
                    continue;

                _VipRightGroupLst[i].Clear();
            }
            _VipRightGroupLst.Clear();
        }
    }

    public UICenterOnChild UICenter
    {
        get
        {
            return _centerVipRightGroup;
        }
        set
        {
            _centerVipRightGroup = value;
        } 
    }

    /// <summary>
    /// Toggles only the root object; no refresh happens here.
    /// </summary>
    public void Visble(bool bVis)
    {
        if (null != _objGroup)
        {
            _objGroup.SetActive(bVis);
        }
    }
}
