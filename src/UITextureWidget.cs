/*
 * Shows one whole texture inside chat text. Assigning texParam starts the texture load, Start sets
 * position and scale and wires the click message OnTexClick to the receiver, and OnDestroy
 * releases the texture by name.
 */
using UnityEngine;

// 聊天文字中嵌入的整张贴图：加载贴图后显示，点击时向接收者发送 OnTexClick
[AddComponentMenu("welroro/Chat/UITextureWidget")]
public class UITextureWidget : UILabelMessage, ILabelExtWidget
{
    public ELabelExtWidgetType      widgetType                                      { get{ return ELabelExtWidgetType.Tex;}}

    public class TexParam
    {
        public string           szRes;                                       // 贴图包
        public string           szUserData;
        public GameObject       objParent;
        public GameObject       objMsgReciver;

        public Vector3          vPos = Vector3.zero;                         // 位置
        public Vector3          vSize = Vector3.zero;                        // 大小
    }

    public TexParam texParam
    {
        get{ return this.param;}
        set
        {
            this.param = value;
            if( param != null)
            {
                DataResCacheMgr<Texture>.Instance.LoadIcon(param.szRes, OnTextureLoad);
            }
        }
    }

    private void Awake()
    {
        this.imgTexture = this.gameObject.GetComponent<UITexture>();
    }

    private void Start()
    {
        // Start runs once, so a param assigned after it still loads the texture but never
        // positions the widget or sets its click target.
        if(param != null)
        {
            this.gameObject.transform.localPosition = param.vPos;
            this.gameObject.transform.localRotation = Quaternion.identity;
            this.gameObject.transform.localScale = param.vSize;

            this.userData = param.szUserData;
            this.functionName = "OnTexClick";
            this.target = param.objMsgReciver;
        }
    }

    private void OnTextureLoad(ResEntity<Texture> item)
    {
        if( item == null || null == item.Res || null == this.imgTexture)
        {
            return ;
        }

        // Only mainTexture is set here; the widget's size comes from vSize in Start.
        this.imgTexture.mainTexture = item.Res;
    }

    private void OnDestroy()
    {
        if(param == null || string.IsNullOrEmpty(param.szRes))
        {
            return ;
        }

        // The release names the same szRes that the setter loaded, so the resource cache gets one
        // delete for each widget destroyed.
        DataResCacheMgr<Texture>.Instance.DeleteIcon(param.szRes, false);
    }

    private TexParam        param;
    private UITexture       imgTexture;
}
