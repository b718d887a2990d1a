/*
 * Shows one sprite from an atlas inside chat text. Assigning spriteParam starts the atlas load,
 * Start places the widget and points its click message at the receiver, and OnDestroy releases the
 * atlas under the same name.
 */
using UnityEngine;

// 聊天文字中嵌入的图集图片（表情等）：加载图集后显示其中一张图，点击时向接收者发送 OnSpriteClick
[AddComponentMenu("welroro/Chat/UISpriteWidget")]
public class UISpriteWidget : UILabelMessage, ILabelExtWidget
{
    public ELabelExtWidgetType      widgetType                                      { get{ return ELabelExtWidgetType.Sprite;}}

    public class SpriteParam
    {
        public string           szRes;                                       // 图集包
        public string           szSprite;                                    // 图集中的图片名
        public string           szUserData;
        public GameObject       objParent;
        public GameObject       objMsgReciver;

        public Vector3          vPos = Vector3.zero;                         // 位置
        public Vector3          vSize = Vector3.zero;                        // 大小
    }

    public SpriteParam spriteParam
    {
        get{ return this.param;}
        set
        {
            this.param = value;
            if( param != null)
            {
                // The setter starts the load, so each non-null assignment requests the atlas
                // again; OnAtlasLoad reads szSprite from whichever param is current when the atlas
                // arrives.
                DataResCacheMgr<UIAtlas>.Instance.LoadIcon(param.szRes, OnAtlasLoad);
            }
        }
    }

    private void Awake()
    {
        this.imgSprite = this.gameObject.GetComponent<UISprite>();
    }

    private void Start()
    {
        if(param != null)
        {
            this.gameObject.transform.localPosition = param.vPos;
            this.gameObject.transform.localRotation = Quaternion.identity;
            // vSize becomes the local scale, so a param that keeps its zero default yields a
            // zero-size widget.
            this.gameObject.transform.localScale = param.vSize;

            this.userData = param.szUserData;
            this.functionName = "OnSpriteClick";
            this.target = param.objMsgReciver;
        }
    }

    private void OnAtlasLoad(ResEntity<UIAtlas> item)
    {
        // With no atlas, or no UISprite on this object, the callback returns early and the sprite
        // stays as it was.
        if( item == null || null == item.Res || null == this.imgSprite)
        {
            return ;
        }

        this.imgSprite.atlas = item.Res;
        this.imgSprite.spriteName = param.szSprite;
    }

    private void OnDestroy()
    {
        if(param == null || string.IsNullOrEmpty(param.szRes))
        {
            return ;
        }

        DataResCacheMgr<UIAtlas>.Instance.DeleteIcon(param.szRes, false);
    }

    private SpriteParam     param;
    private UISprite        imgSprite;
}
