/*
 * Holds the hidden widget prototypes of a chat template UI and clones them on request.
 * OnInitMainUI looks up seven named children (Tex, AnimTex, Sprite, AnimSprite, Link, Speaker,
 * Url), deactivates each, keeps it as a template, hides the root and then tells WidgetTemplateMgr
 * the templates are ready; OnDestroyUI tells it they are gone. Each CreateNew method clones its
 * template under the parameter's objParent, activates the copy and hands it the parameter, which
 * for the animated texture and sprite widgets starts their resource load.
 */
using UnityEngine;

public class GUIWidgetTemplateMain : GUIBase
{
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        GameObject objMain = this.m_UIObject;
        UITextureWidget texWidget = NGUITools.FindChildComponent<UITextureWidget>(objMain, "Tex");
        // A missing child leaves its template null, and the matching CreateNew method then returns
        // null.
        if( null != texWidget)
        {
            texWidget.gameObject.SetActive(false);
        }
        // The field is assigned even when the lookup failed, so a later initialisation without
        // that child clears the old template.
        cboTexTemplate = texWidget;

        UIAnimTextureWidget animTexWidget = NGUITools.FindChildComponent<UIAnimTextureWidget>(objMain, "AnimTex");
        if( null != animTexWidget)
        {
            animTexWidget.gameObject.SetActive(false);
        }
        cboAnimTexTemplate = animTexWidget;

        UISpriteWidget spriteWidget = NGUITools.FindChildComponent<UISpriteWidget>(objMain, "Sprite");
        if(null != spriteWidget)
        {
            spriteWidget.gameObject.SetActive(false);
        }
        cboSpriteTemplate = spriteWidget;

        UIAnimSpriteWidget animSpriteWidget = NGUITools.FindChildComponent<UIAnimSpriteWidget>(objMain, "AnimSprite");
        if( null != animSpriteWidget)
        {
            animSpriteWidget.gameObject.SetActive(false);
        }
        cboAnimSpriteTemplate = animSpriteWidget;

        UILinkWidget linkWidget = NGUITools.FindChildComponent<UILinkWidget>(objMain, "Link");
        if( null != linkWidget)
        {
            linkWidget.gameObject.SetActive(false);
        }
        cboLinkTemplate = linkWidget;

        UISpeakerWidget speakerWidget = NGUITools.FindChildComponent<UISpeakerWidget>(objMain, "Speaker");
        if(null != speakerWidget)
        {
            speakerWidget.gameObject.SetActive(false);
        }
        cboSpeakerTemplate = speakerWidget;

        UIUrlWidget urlWidget = NGUITools.FindChildComponent<UIUrlWidget>(objMain, "Url");
        if(null != urlWidget)
        {
            urlWidget.gameObject.SetActive(false);
        }
        cboUrlTemplate = urlWidget;

        // Hiding the root keeps the prototypes out of view; clones are parented elsewhere and
        // activated one by one.
        objMain.SetActive(false);

        // 界面加载完毕控件控件模板管理. 
        WidgetTemplateMgr.Instance.OnWidgetTemplateUIInit();
    }

    public override void OnDestroyUI()
    {
        WidgetTemplateMgr.Instance.OnWidgetTemplateUIDestroy();
    }

    public override void OnFocus(object obj)
    {
    }

    public UITextureWidget CreateNewTexWidget(UITextureWidget.TexParam param)
    {
        // A null param or a missing template returns null without cloning.
        if( param == null || null == this.cboTexTemplate)
        {
            return null;
        }
        // The template was deactivated in OnInitMainUI, so the copy is switched on explicitly
        // below.
        GameObject obj = NGUITools.AddCloneChild(param.objParent, cboTexTemplate.gameObject);
        if( null == obj)
        {
            return null;
        }

        obj.SetActive(true);
        UITextureWidget texWidget = obj.GetComponent<UITextureWidget>();

        texWidget.texParam = param;

        return texWidget;
    }

    public UIAnimTextureWidget CreateNewAnimTexWidget(UIAnimTextureWidget.AnimTexParam param)
    {
        if( param == null || null == this.cboAnimTexTemplate)
        {
            return null;
        }
        GameObject obj = NGUITools.AddCloneChild(param.objParent, cboAnimTexTemplate.gameObject);
        if( null == obj)
        {
            return null;
        }

        // Activating before assigning texParam lets Awake cache the UISprite and UISpriteAnimation
        // before the setter's load callback, which runs synchronously on a cache hit, uses them.
        obj.SetActive(true);
        UIAnimTextureWidget texWidget = obj.GetComponent<UIAnimTextureWidget>();

        // The setter calls LoadIcon on the UIAtlas cache, taking a reference that the widget's
        // OnDestroy gives back.
        texWidget.texParam =  param;

        return texWidget;
    }

    public UISpriteWidget CreateNewSpriteWidget(UISpriteWidget.SpriteParam param)
    {
        if( param == null || null == this.cboSpriteTemplate)
        {
            return null;
        }

        GameObject obj = NGUITools.AddCloneChild(param.objParent, cboSpriteTemplate.gameObject);
        if( null == obj)
        {
            return null;
        }

        obj.SetActive(true);
        UISpriteWidget spriteWidget = obj.GetComponent<UISpriteWidget>();

        spriteWidget.spriteParam = param;

        return spriteWidget;
    }

    public UIAnimSpriteWidget CreateNewAnimSpriteWidget(UIAnimSpriteWidget.AnimSpriteParam param)
    {
        if( param == null || null == this.cboAnimSpriteTemplate)
        {
            return null;
        }

        GameObject obj = NGUITools.AddCloneChild(param.objParent, cboAnimSpriteTemplate.gameObject);
        if( null == obj)
        {
            return null;
        }

        obj.SetActive(true);
        UIAnimSpriteWidget spriteWidget = obj.GetComponent<UIAnimSpriteWidget>();

        // The setter starts the atlas load; Start, before the widget's first update, then applies
        // position, scale and click target from the same parameter.
        spriteWidget.animSpriteParam = param;

        return spriteWidget;
    }

    public UILinkWidget CreateNewLinkWidget(UILinkWidget.LinkParam param)
    {
        if( param == null || null == this.cboLinkTemplate)
        {
            return null;
        }

        GameObject obj = NGUITools.AddCloneChild(param.objParent, cboLinkTemplate.gameObject);
        if( null == obj)
        {
            return null;
        }

        obj.SetActive(true);
        UILinkWidget linkWidget = obj.GetComponent<UILinkWidget>();

        // The link setter only stores the parameter; collider size and click routing are applied
        // in Start.
        linkWidget.linkParam = param;

        return linkWidget;
    }

    public UISpeakerWidget CreateNewSpeakerWidget(SpeakerParam param)
    {
        if( param == null || null == this.cboSpeakerTemplate)
        {
            return null;
        }

        GameObject obj = NGUITools.AddCloneChild(param.objParent, cboSpeakerTemplate.gameObject);
        if( null == obj)
        {
            return null;
        }

        obj.SetActive(true);
        UISpeakerWidget speakerWidget = obj.GetComponent<UISpeakerWidget>();

        speakerWidget.speakerParam = param;

        return speakerWidget;
    }

    public UIUrlWidget CreateNewUrlWidget(UIUrlWidget.UrlParam param)
    {
        if( param == null || null == this.cboUrlTemplate)
        {
            return null;
        }

        GameObject obj = NGUITools.AddCloneChild(param.objParent, cboUrlTemplate.gameObject);
        if( null == obj)
        {
            return null;
        }

        obj.SetActive(true);
        UIUrlWidget urlWidget = obj.GetComponent<UIUrlWidget>();

        urlWidget.urlParam = param;

        return urlWidget;
    }

    /// <summary>
    /// Prototype components found in OnInitMainUI; null when the named child does not exist.
    /// </summary>
    private UITextureWidget           cboTexTemplate;                        // Common Texture
    private UIAnimTextureWidget       cboAnimTexTemplate;                    // Animate Texture
    private UISpriteWidget            cboSpriteTemplate;                     // Common Atlas
    private UIAnimSpriteWidget        cboAnimSpriteTemplate;                 // Animate Atlas
    private UILinkWidget              cboLinkTemplate;                       // 跳转链接
    private UISpeakerWidget           cboSpeakerTemplate;                    // 说话Widget
    private UIUrlWidget               cboUrlTemplate;                        // URL 解析
}
