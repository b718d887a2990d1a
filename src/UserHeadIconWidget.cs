/*
 * Ties one head icon id to one UITexture: the icon is loaded when the widget is built and released
 * later through UserHeadIconLoader. Widgets are made only through ChangeUserHeadIconWidget, which
 * swaps an old widget for a new one.
 */
using UnityEngine;

public class UserHeadIconWidget
{
    private string szHeadIconId;
    private UITexture texHeadIcon;
    private PicLoadCallBack loadCallBack;

    public delegate void PicLoadCallBack(UITexture texWidget, Texture2D tex2D);

    /// <summary>
    /// A null or empty id becomes "0", so LoadIcon always gets a non-empty name, which it first
    /// tries as a configured icon id.
    /// </summary>
    private UserHeadIconWidget(string iconId, UITexture texHead, PicLoadCallBack callBack)
    {
        szHeadIconId = string.IsNullOrEmpty(iconId) ? "0":iconId;
        texHeadIcon = texHead;
        loadCallBack = callBack;
        string strHeadIconRes = UserHeadIconLoader.GetHeadIconRes(iconId);
        UserHeadIconLoader.LoadIcon(szHeadIconId, texHeadIcon, loadCallBack);
        return;
    }

    private void UnloadIcon()
    {
        // Both fields are cleared after unloading, so releasing the same widget again does
        // nothing.
        if(szHeadIconId != null || null != texHeadIcon)
        {
            UserHeadIconLoader.UnloadIcon(szHeadIconId, texHeadIcon, loadCallBack);
            szHeadIconId = null;
            texHeadIcon = null;
        }
        return;
    }

    public static UserHeadIconWidget ChangeUserHeadIconWidget(UserHeadIconWidget oldWidget, string iconId, UITexture texHead)
    {
        return ChangeUserHeadIconWidget(oldWidget, iconId, texHead, null, false);
    }

    public static UserHeadIconWidget ChangeUserHeadIconWidget(UserHeadIconWidget oldWidget, string iconId, UITexture texHead, PicLoadCallBack callBack)
    {
        return ChangeUserHeadIconWidget(oldWidget, iconId, texHead, callBack, false);
    }

    /// <summary>
    /// The new icon starts loading before the old widget is released. With releaseManul true, the
    /// old widget is kept and the caller must release it. A null oldWidget is allowed.
    /// </summary>
    public static UserHeadIconWidget ChangeUserHeadIconWidget(UserHeadIconWidget oldWidget, string iconId, UITexture texHead, PicLoadCallBack callBack, bool releaseManul)
    {
        UserHeadIconWidget newWidget = oldWidget;
        newWidget = new UserHeadIconWidget(iconId, texHead, callBack);
        if(!releaseManul)
        {
            ReleaseUserHeadIconWidget(oldWidget);
        }
        return newWidget;
    }

    public static void ReleaseUserHeadIconWidget(UserHeadIconWidget oldWidget)
    {
        if(oldWidget != null)
        {
            oldWidget.UnloadIcon();

        }
    }
}
