/*
 * Displays a URL inside chat text and opens it on click. Assigning urlParam writes the URL into
 * the first child UILabel at once, Start positions the widget, and NGUI's OnClick message calls
 * Application.OpenURL.
 */
using UnityEngine;

// 聊天文字中的网址：显示网址文字，点击时打开该网址
[AddComponentMenu("welroro/Chat/UIUrlWidget")]
public class UIUrlWidget : MonoBehaviour, ILabelExtWidget
{
    public ELabelExtWidgetType      widgetType                                      { get{ return ELabelExtWidgetType.URL;}}

    public class UrlParam
    {
        public string           szUrl;
        public GameObject       objParent;

        public Vector3          vPos = Vector3.zero;                         // 位置
    }

    public UrlParam urlParam
    {
        get{ return this.param;}
        set
        {
            this.param = value;
            // The label is looked up on every assignment; if there is no UILabel under this
            // object, the text is not shown.
            UILabel txtUrl = this.gameObject.GetComponentInChildren<UILabel>();
            if( param != null && null != txtUrl)
            {
                txtUrl.text = param.szUrl;
            }
        }
    }

    private void Start()
    {
        if(param != null)
        {
            this.gameObject.transform.localPosition = param.vPos;
        }
    }

    private void OnClick()
    {
        if(param != null && !string.IsNullOrEmpty(param.szUrl))
        {
            Application.OpenURL(param.szUrl);
        }
    }

    private UrlParam        param;
}
