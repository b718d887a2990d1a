// 等待同一张玩家图片下载完成的贴图控件及其回调
public class TextureCallBackPair
{
    public UITexture widget;
    public UserHeadIconWidget.PicLoadCallBack callBack;

    /// <summary>
    /// Keeps both arguments as given, with no null checks, pairing a texture widget with its
    /// callback.
    /// </summary>
    public TextureCallBackPair(UITexture widget, UserHeadIconWidget.PicLoadCallBack callBack)
    {
        this.widget = widget;
        this.callBack = callBack;
    }
}
