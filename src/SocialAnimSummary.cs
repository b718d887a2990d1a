/*
 * Shows one social animation as an icon cell in the list. Clicking it fires the pose-change event
 * with the wrapped animation. The icon sprite name is built from the animation id.
 */
using ZenmeTec;
using UnityEngine;

[AddComponentMenu("rrmusic/CommonCtrl/SocialAnimSummary")]
public class SocialAnimSummary : OptListCtrl.OptListSummary
{
    private SocialAnimPanel.SocialAnim anim;
    public override long UniqueId
    {
        get
        {
            // Reports 0 until data has been loaded.
            return anim == null ? 0 : anim.UniqueId;
        }
    }

    private UISprite spAnimBack;

    public override void OnSelectItem(bool isSelect)
    {
    }
    public override void OnClick()
    {
        // Clicks on a cell with no data are ignored.
        if (anim == null || anim.anim == null)
        {
            return;
        }
        EventMgr.Instance.FireEvent(EEventType.SocialAnimation_ChangePoseId, anim.anim);
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        SocialAnimPanel.SocialAnim socialItem = (SocialAnimPanel.SocialAnim)item;
        SetAnim(socialItem);
    }
    private void SetAnim(SocialAnimPanel.SocialAnim socialAnim)
    {
        if (socialAnim == null)
        {
            return;
        }
        anim = socialAnim;
        if (null != spAnimBack)
        {
            // Example: animation id 12 uses sprite "Action12".
            spAnimBack.spriteName = "Action"+anim.anim.Id.ToString();
        }
    }
    void Awake()
    {
        spAnimBack = NGUITools.FindChildComponent<UISprite>(gameObject, "ActionIcon");
    }
}
