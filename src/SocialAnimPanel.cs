/*
 * Builds a scrollable list of social animations of one type for an OptListCtrl. Awake filters the
 * loaded animation table by AnimType, keeping entries marked Both too, and Start hands the result
 * to the list control. SocialAnim wraps each animation as a list item keyed by its id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("rrmusic/CommonCtrl/SocialAnimPanel")]
public class SocialAnimPanel : MonoBehaviour
{
    public SocialAnimationType AnimType = SocialAnimationType.Both;
    private List<SocialAnim> animList = new List<SocialAnim>();
    private OptListCtrl cboAnimListCtrl;

    void Awake()
    {
        cboAnimListCtrl = NGUITools.FindChildComponent<OptListCtrl>(gameObject, "ActionListPanel");
        List<SocialAnimation> socialAnimList = GlobalScriptInstanceMgr.Instance._DataLoader.GetSocialAnimation();
        if (socialAnimList != null)
        {
            socialAnimList.ForEach(delegate(SocialAnimation anim)
            {
                // Example: with AnimType Both, only animations typed Both are kept. With another
                // type, that type's animations and the Both ones are kept.
                if(AnimType == anim.Type || anim.Type == SocialAnimationType.Both)
                {
                    animList.Add(new SocialAnim(anim));
                }
            }
            );
        }
    }

    void Start()
    {
        if (null != cboAnimListCtrl)
        {
            cboAnimListCtrl.UpdateItemList(animList.ConvertAll<OptListCtrl.OptListItem>(delegate (SocialAnim data)
        {
            return data;
        }));
        }
    }
    /// <summary>
    /// Left moves the list by +1 cell and right by -1.
    /// </summary>
    private void OnMovePanelToLeft()
    {
        if (null != cboAnimListCtrl)
        {
            cboAnimListCtrl.MoveCell(1);
        }
    }
    private void OnMovePanelToRight()
    {
        if (null != cboAnimListCtrl)
        {
            cboAnimListCtrl.MoveCell(-1);
        }
    }

    public class SocialAnim : OptListCtrl.OptListItem
    {
        public SocialAnimation anim;
        public SocialAnim(SocialAnimation animation)
        {
            anim = animation;
        }
        /// <summary>
        /// 0 stands for a wrapper with no animation.
        /// </summary>
        public long UniqueId
        {
            get
            {
                return anim == null ? 0 : anim.Id;
            }
        }
    }
}
