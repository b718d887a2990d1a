/*
 * A chat-label widget that animates frames cut from a single texture held in an atlas bundle.
 * AnimTexParam carries the "AT:" markup: display size, package, frame cell size, frame rate,
 * count, start index and loop. Setting texParam loads the package through
 * DataResCacheMgr<UIAtlas>; OnTextureLoadOK slices the atlas texture into a grid of frame sprites,
 * adds them to the atlas and points the UISpriteAnimation at their name prefix. Start places the
 * object and sets the click target, and OnDestroy releases the atlas reference.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[AddComponentMenu("welroro/Chat/UIAnimTextureWidget")]
public class UIAnimTextureWidget : UILabelMessage, ILabelExtWidget
{
    public ELabelExtWidgetType      widgetType                                      { get{ return ELabelExtWidgetType.AnimTex;}}

    public class AnimTexParam : IEquatable<AnimTexParam>
    {
        public static string    splitFlag = "AT:";
        
        public int              nWidgetIndex;
        public string           szRes;
        
        public int              nTexWidth;          
        public int              nTexHeight;
        
        public int              nFrameRate;
        public int              nFrameCount;
        public int              nFrameIndex;
        
        public bool             bLoop;
        
        public string           szUserData;
        public GameObject       objParent;
        public GameObject       objMsgReciver;
        
        public Vector3          vPos = Vector3.zero;                         // 位置
        public Vector3          vSize = Vector3.zero;                        // 大小
        
        /// <summary>
        /// As in the sprite widget, equality and hash use only nWidgetIndex and objParent.
        /// </summary>
        public bool  Equals(AnimTexParam p)
        {
            if(p == null)
            {
                return false;
            }
            
            // Check
            if( this.nWidgetIndex != p.nWidgetIndex)
            {
                return false;
            }
            
            if( this.objParent != p.objParent)
            {
                return false;
            }
            
            return true;
        }
        
        public override bool Equals(System.Object obj)
        {
            return Equals((AnimTexParam)obj);
        }
        
        public override int GetHashCode()
        {
            string str = string.Empty;
            str += nWidgetIndex.GetHashCode().ToString();
            str += (null == objParent ? 0 : objParent.GetHashCode()).ToString();
            
            return str.GetHashCode();
        }
        
        /// <summary>
        /// Produces eleven colon-separated fields in the order ParseAnimTexData reads them;
        /// startIndex is a short, so encoded start frames are limited to its range.
        /// </summary>
        public static string MakeAnimTexData(int width, int height,
                                             string szIconPkg, int texWidth, int texHeight, int framRate, int frameCount, short startIndex, bool loop, string szUsrData)
        {
            if(string.IsNullOrEmpty(szIconPkg))
            {
                ClientLog.Instance.LogError("Label Anim Tex Ctrl Need a TexPKG, Check it.");
            }
            
            if( szUsrData == null)
            {
                szUsrData = string.Empty;
            }
            return StringFormat.Format("{0}{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}:{9}:{10}", 
                                   splitFlag, width, height, szIconPkg, texWidth, texHeight, framRate, frameCount, startIndex, loop, szUsrData);
        }
        
        public static string MakeAnimTexXml(int width, int height,
                                            string szIconPkg, int texWidth, int texHeight, int frameRate, int frameCount, short startIndex, bool loop, string szUsrData)
        {
            string szAnimTex = MakeAnimTexData(width, height, szIconPkg, texWidth, texHeight, frameRate, frameCount, startIndex, loop, szUsrData);
            return "<" + szAnimTex + "><->";
        }
        
        public static AnimTexParam ParseAnimTexData(string szAnimTexData)
        {
            if (!szAnimTexData.StartsWith(splitFlag))
            {
                return null;
            }
            
            // Split into at most 11 pieces so colons in user data survive:
            // "AT:40:40:fx:64:64:12:8:0:True:id:7" leaves "id:7" as szUserData.
            string[] arrayList = szAnimTexData.Split(new char[] { ':' }, 11);
			if(arrayList.Length < 11)
			{
				return null;
			}
            AnimTexParam param = new AnimTexParam();
            // Failed parses leave zeros or false, which RebuildSpriteList rejects for cell size
            // but accepts for a frame count of 0.
            float.TryParse(arrayList[1], out param.vSize.x);
            float.TryParse(arrayList[2], out param.vSize.y);
            param.szRes = arrayList[3];
            
            int.TryParse(arrayList[4], out param.nTexWidth);
            int.TryParse(arrayList[5], out param.nTexHeight);
            
            int.TryParse(arrayList[6], out param.nFrameRate);
            int.TryParse(arrayList[7], out param.nFrameCount);
            int.TryParse(arrayList[8], out param.nFrameIndex);
            
            bool.TryParse(arrayList[9], out param.bLoop);
            
            param.szUserData = arrayList[10];
            
            return param;
        }
    }
    
    public AnimTexParam texParam
    {
        get{ return this.param;}
        set
        {
            this.param = value;
            if( param != null)
            {
                // Loads through the atlas cache; on a cache hit OnTextureLoadOK runs before the
                // setter returns.
                DataResCacheMgr<UIAtlas>.Instance.LoadIcon(param.szRes, OnTextureLoadOK);
            }
        }
    }
    
    private void Awake()
    {
        this.sizeLimit = this.gameObject.GetComponent<SizeLimit>();
        this.imgSprite = this.gameObject.GetComponent<UISprite>();
        this.imgAnimSprite = this.gameObject.GetComponent<UISpriteAnimation>();
        this.boxCollider = this.gameObject.GetComponent<BoxCollider>();
    }
    
    private void Start()
    {
        if(param != null)
        {
            this.gameObject.transform.localPosition = param.vPos;
            this.gameObject.transform.localRotation = Quaternion.identity;
            // vSize becomes the scale while the collider stays a unit box, so the clickable area
            // follows the display size.
            this.gameObject.transform.localScale = param.vSize;
            
            if( null != this.boxCollider)
            {
                this.boxCollider.size = Vector3.one;
                this.boxCollider.center = Vector3.zero;
            }
            
            this.userData = param.szUserData;
            this.functionName = "OnAnimTexClick";
            this.target = param.objMsgReciver;
            
            if( null != this.sizeLimit)
            {
                this.sizeLimit.localSize = param.vSize;
            }
        }
    }
    
    private void OnTextureLoadOK(ResEntity<UIAtlas> item)
    {
        if( item == null ||
           null == item.Res ||
           null == this.imgSprite || null == this.imgAnimSprite)
        {
            return ;
        }
        
        // The frame grid is measured against the atlas's material texture, not the display size.
        Texture texRes = item.Res.MaterialTexture;
        this.imgSprite.atlas = item.Res;

        List<UIAtlas.Sprite> lstSprites = RebuildSpriteList(texRes.width, texRes.height, this.param);
        if( lstSprites == null)
        {
            return ;
        }

        // The frames are added to the cached UIAtlas instance itself, which every widget loading
        // the same package receives.
        NGUITools.AddSpriteListToAtlas(lstSprites, item.Res);
        this.imgAnimSprite.framesPerSecond = param.nFrameRate;
        // Matches the names RebuildSpriteList gives: start index 5 yields prefix "Anim_5_" for
        // frames "Anim_5_0", "Anim_5_1" and so on.
        this.imgAnimSprite.namePrefix = UIAnimTextureWidget.AnimFramePrefix + param.nFrameIndex.ToString() + "_";
        this.imgAnimSprite.isMakePixelPerfect = false;
        this.imgAnimSprite.loop = param.bLoop;
        this.imgAnimSprite.Reset();
    }
    
    /// <summary>
    /// Cuts the texture into a grid of nTexWidth by nTexHeight cells numbered row by row and
    /// returns one sprite per frame, starting at nFrameIndex; returns null on any invalid size or
    /// range.
    /// </summary>
    private List<UIAtlas.Sprite> RebuildSpriteList(int nTexWidth, int nTexHeight, AnimTexParam param)
    {
        if(param == null)
        {
            return null;
        }
        
        int nIndexX = 0;
        int nIndexY = 0;
        
        int nSpriteWidth = param.nTexWidth;
        int nSpriteHeight = param.nTexHeight;
        
        if( nSpriteWidth <= 0 || nSpriteHeight <= 0)
        {
            ClientLog.Instance.LogError("UIAnimTexture Invalid Sprite Size");
            return null;
        }
        
        // Integer division drops partial cells at the right and bottom edges.
        int nHorCount = nTexWidth / nSpriteWidth;
        int nVecCount = nTexHeight / nSpriteHeight;
        
        if( nHorCount <= 0 || nVecCount <= 0 || param.nFrameIndex < 0 || param.nFrameCount < 0)
        {
            ClientLog.Instance.LogError("UIAnimTexture Invalid Frame Param");
            return null;
        }
        
        // 做好纹理越界测试， 以防止溢出异常. 
        if( (long)nHorCount * nVecCount < (long)param.nFrameIndex + param.nFrameCount)
        {
            // The long product avoids int overflow in this check: a 256x128 texture with 64x64
            // cells gives 8 cells, so start 5 with 3 frames passes and with 4 frames fails.
            ClientLog.Instance.LogError("UIAnimTexture Frame Count Large than Texture Sprite Count");
            return null;
        }
        
        List<UIAtlas.Sprite> lstSprites = new List<UIAtlas.Sprite>();
        for(int i = 0; i < param.nFrameCount; i++)
        {
            // With 4 columns and start 5, frame 0 is cell 5 at column 1, row 1, so inner is (64,
            // 64, 64, 64); frame 2 is cell 7 at (192, 64).
            nIndexX = ((param.nFrameIndex + i) % nHorCount);
            nIndexY = ((param.nFrameIndex + i) / nHorCount);
            
            UIAtlas.Sprite sprite = new UIAtlas.Sprite();
            sprite.name = UIAnimTextureWidget.AnimFramePrefix + param.nFrameIndex.ToString() + "_" + i.ToString();
            
            sprite.inner.x = nIndexX * nSpriteWidth;
            sprite.inner.y = nIndexY * nSpriteHeight;
            sprite.inner.width = nSpriteWidth;
            sprite.inner.height = nSpriteHeight;
            // Outer is set equal to inner, so each sprite has no border.
            sprite.outer = sprite.inner;
            
            lstSprites.Add(sprite);
        }
        
        return lstSprites;
    }
    
    private void OnDestroy()
    {
        if(param == null || string.IsNullOrEmpty(param.szRes))
        {
            return ;
        }
        
        // Releases the reference taken by the texParam setter.
        DataResCacheMgr<UIAtlas>.Instance.DeleteIcon(param.szRes, false);
    }

    /// <summary>
    /// Shared by sprite naming and namePrefix; both must agree for the animation to find its
    /// frames.
    /// </summary>
    private const   string AnimFramePrefix = "Anim_";

    private AnimTexParam param;
    private SizeLimit       sizeLimit;
    private UISprite        imgSprite;
    private UISpriteAnimation imgAnimSprite;
    private BoxCollider     boxCollider;
}
