/*
 * Drives a chat bubble. Awake finds the child label, background, bubble sprite and VIP style
 * components. Setting ChatMsg writes the text and resizes the background to fit it with padding.
 * The style setters recolor both sprites, and SetChatStyle or ResetCtrl apply or clear VIP looks.
 * The default background height and green color are static, so every bubble shares the values
 * captured by the first Awake that finds them.
 */
using UnityEngine;

[AddComponentMenu("welroro/Chat/UIChatMsgCtrl")]
public class UIChatMsgCtrl : MonoBehaviour
{
    #region public const
    /// <summary>
    /// Horizontal padding added before and after the label width when sizing the background.
    /// </summary>
    public static float FRONT_SPACE = 35f;
    public static float BACK_SPACE = 20f;
    /// <summary>
    /// Shared by all instances. The first Awake with a sprite sets it to the sprite's outer height,
    /// and later instances keep that value.
    /// </summary>
    private static float DEFAULT_BKG_HEIGHT = 0f;
    /// <summary>
    /// Starts as white. Awake takes UIVoiceCtrl.colorGreenStyle and falls back to the sprite color
    /// only if that is still white.
    /// </summary>
    private static Color DEFAULT_GREEN_COLOR = Color.white;
    #endregion

    /// <summary>
    /// Becomes true in Start. A resize before Start defers ResetTextPos until then.
    /// </summary>
    private bool mStart = false;
    private bool isSelfMsg = false;
    private bool resetTextPos = false;

    /// <summary>
    /// The label height captured in Awake with its initial text. Subtracting it means the
    /// background grows only by height beyond that first size.
    /// </summary>
    private float fDefHeight = 1f;

    private UILabel txtMsg = null;
    private GameObject objBackground = null;
    private UISlicedSprite spriteBackground = null;
	private UISlicedSprite spritePaoPao = null;

    private Vector3 vOrigTextMsgPos = Vector3.zero;
    //VIP Styles;
    private VipChatFacade scriptVipChat = null;
    private VipChatFontColor scriptVipChatFont = null;
    private UIPlayerTitle   scriptPlayerTitle = null;
    

    #region property
    
    public bool isSelf
    {
        get{
            return isSelfMsg;
        }
        set{
            isSelfMsg = value;
        }
    }
    
    public string ChatMsg
    {
        get{
            if( null == txtMsg )
            {
                return string.Empty;
            }
            return txtMsg.text;
        }
        // Ignored when there is no label, so no resize happens either.
        set{
            if( null != txtMsg )
            {
                txtMsg.text = value;
                ResetCtrlSize();
            }
        }
    }
    public UILabel TxtLabel { get { return txtMsg; } }
    public UISprite Background { get { return spriteBackground; } }
    
    /// <summary>
    /// A positive VIP bubble id hides the plain background. Font color and title are applied only
    /// where their components were found.
    /// </summary>
    public void SetChatStyle(ZenmeTec.PlayerBaseInfo baseInfo)
    {
        //聊天气泡
        if (null != scriptVipChat)
        {
            int ChatStyle = DiamondMemberMgr.Instance.GetVipDecalId(baseInfo, EVipResStyle.Chat_Facade);
            scriptVipChat.Reset(ChatStyle);
            if (null != objBackground)
            {
                objBackground.SetActive(ChatStyle > 0 ? false : true);
            }
        }
        //字体颜色
        if (null != scriptVipChatFont)
        {
            scriptVipChatFont.Reset(DiamondMemberMgr.Instance.GetVipDecalId(baseInfo, EVipResStyle.Chat_FontColor));
        }
        //玩家称号
        if (null != scriptPlayerTitle)
        {
            scriptPlayerTitle.ResetInfo(baseInfo);
        }
    }

    //BACKGROUND COLOR
    public bool whiteStyle {
        // Reports true for any color other than the green default, including the system style
        // color, and when there is no background sprite.
        get { return (null == spriteBackground) ? true : DEFAULT_GREEN_COLOR != spriteBackground.color; }
        set
        {
            if (null != spriteBackground)
            {
                Color colorStyle = value ? Color.white : DEFAULT_GREEN_COLOR;
                spriteBackground.color = colorStyle;
            }
			if (null != spritePaoPao)
			{
				Color colorStyle = value ? Color.white : DEFAULT_GREEN_COLOR;
				spritePaoPao.color = colorStyle;
			}
        }
    }

    /// <summary>
    /// Write-only. false does nothing, and true applies UIVoiceCtrl.colorSysStyle to both sprites.
    /// </summary>
    public bool sysStyle
    {
        set
        {
            if (!value)
            {
                return;
            }
            Color colorStyle = UIVoiceCtrl.colorSysStyle;
            if (null != spriteBackground)
            {
                spriteBackground.color = colorStyle;
            }
			if (null != spritePaoPao)
			{
				spritePaoPao.color = colorStyle;
			}
        }
    }

    /// <summary>
    /// Returns the background scale that ResetCtrlSize sets, or 0 without a background.
    /// </summary>
    public float Width {
        get { return (null == objBackground) ? 0f : objBackground.gameObject.transform.localScale.x; }
    }

    public float Height {
        get { return (null == objBackground) ? 0f : objBackground.gameObject.transform.localScale.y; }
    }
    #endregion

    #region private function
    //清理 VIP只对主气泡开放
    public void ResetCtrl()
    {
        //气泡
        if (null != scriptVipChat)
        {
            scriptVipChat.Reset(0);
        }
        //文字颜色
        if (null != scriptVipChatFont)
        {
            scriptVipChatFont.Reset(0);
        }
        //玩家称号
        if (null != scriptPlayerTitle)
        {
            scriptPlayerTitle.ResetInfo((ZenmeTec.PlayerBaseInfo)null);
        }
    }

    /// <summary>
    /// Example: a relative size of (10, 2), a label scale of 20 and fDefHeight 1 give a width of
    /// 200 and a height of (2 - 1) * 20 = 20. The background becomes 35 + 200 + 20 = 255 wide and
    /// DEFAULT_BKG_HEIGHT + 20 tall, and MakePixelPerfect then runs on the sprite.
    /// </summary>
    private void ResetCtrlSize()
    {
        if (null == txtMsg)
        {
            return;
        }
        // The node size of the label 
        Vector2 vLabelSize = txtMsg.textRelativeSize;
        float fLabelWidth = vLabelSize.x * txtMsg.cachedTransform.localScale.x;
        float fLabelHeight = (vLabelSize.y - fDefHeight) * txtMsg.cachedTransform.localScale.y;

        if (!mStart)
        {
            resetTextPos = true;
        }
        else
        {
            ResetTextPos();
        }

        // set the new background size
        if (null != objBackground && null != spriteBackground)
        {
            Vector3 v = objBackground.transform.localScale;
            v.x = FRONT_SPACE + fLabelWidth + BACK_SPACE;
            v.y = DEFAULT_BKG_HEIGHT + fLabelHeight;
            objBackground.transform.localScale = v;

            spriteBackground.MakePixelPerfect();
        }
    }

    private void ResetTextPos()
    {
    }
    #endregion

    #region Mono
    void Awake()
    {
        // Set before the sprite lookup, so the white check below can fall back to this bubble's
        // sprite color.
        DEFAULT_GREEN_COLOR = UIVoiceCtrl.colorGreenStyle;

        txtMsg = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        if (null != txtMsg)
        {
            fDefHeight = txtMsg.relativeSize.y;
        }
        objBackground = NGUITools.FindChild(gameObject, "Background");
        if (null != objBackground)
        {
            spriteBackground = objBackground.GetComponent<UISlicedSprite>();
            if (null != spriteBackground)
            {
                // The 0 test lets only the first instance that has a sprite set the shared height.
                if (0f == DEFAULT_BKG_HEIGHT && null != spriteBackground.sprite)
                {
                    DEFAULT_BKG_HEIGHT = spriteBackground.sprite.outer.height;
                }
                if (Color.white == DEFAULT_GREEN_COLOR)
                {
                    DEFAULT_GREEN_COLOR = spriteBackground.color;
                }
            }
        }
		GameObject objPaoPao = NGUITools.FindChild(gameObject, "PaoPao");
		if( null != objPaoPao )
		{
			spritePaoPao = objPaoPao.GetComponent<UISlicedSprite>();
		}

        // A child with another name leaves its field null, and the style methods then skip it.
        scriptVipChat = NGUITools.FindChildComponent<VipChatFacade>(gameObject, "VipChatBackground");
        scriptVipChatFont = NGUITools.FindChildComponent<VipChatFontColor>(gameObject, "VipChatFont");
        scriptPlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Player");
    }

    // Use this for initialization
    void Start()
    {
        mStart = true;

        if (null != txtMsg)
        {
            // Records the label position at Start, after layout has had Awake to run.
            vOrigTextMsgPos = txtMsg.transform.localPosition;
        }

        if (resetTextPos)
        {
            ResetTextPos();
        }
    }
    #endregion
}
