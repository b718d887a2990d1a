/*
 * A chat-label widget that plays a sprite animation from an atlas named in its markup.
 * AnimSpriteParam encodes and decodes the colon-separated "AS:" data, and its equality considers
 * only widget index and parent. Assigning animSpriteParam requests the atlas from
 * DataResCacheMgr<UIAtlas>; OnAtlasLoad configures the UISprite and UISpriteAnimation cached in
 * Awake, Start places the object and sets OnAnimSpriteClick as the click function on the receiver,
 * and OnDestroy releases the atlas reference.
 */
using UnityEngine;
using System;

[AddComponentMenu("welroro/Chat/UIAnimSpriteWidget")]
public class UIAnimSpriteWidget : UILabelMessage, ILabelExtWidget
{
    public ELabelExtWidgetType  widgetType                                          { get{ return ELabelExtWidgetType.AnimSprite;}}

    public class AnimSpriteParam : IEquatable<AnimSpriteParam>
    {
        public static string    splitFlag = "AS:";
        
        public int              nWidgetIndex;
        public string           szRes;
        public string           szPrefix;
        public int              nFrameRate;
        public bool             bLoop;

        public string           szUserData;
        public GameObject       objParent;
        public GameObject       objMsgReciver;

        public Vector3          vPos = Vector3.zero;                         // 位置
        public Vector3          vSize = Vector3.zero;                        // 大小

        /// <summary>
        /// Equality uses only nWidgetIndex and objParent, so two params with different resources
        /// can still be equal.
        /// </summary>
        public bool  Equals(AnimSpriteParam p)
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

        /// <summary>
        /// The cast passes a null obj on to the typed overload, which yields false.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return Equals((AnimSpriteParam)obj);
        }

        /// <summary>
        /// Hashes the same two fields Equals compares, so equal params share a hash: index 3 with
        /// no parent gives the string "30" before hashing.
        /// </summary>
        public override int GetHashCode()
        {
            string str = string.Empty;
            str += nWidgetIndex.GetHashCode().ToString();
            str += (null == objParent ? 0 : objParent.GetHashCode()).ToString();

            return str.GetHashCode();
        }

        /// <summary>
        /// Fields are written in the order ParseAnimSpriteData reads them; an empty package is
        /// logged but the string is still built.
        /// </summary>
        public static string MakeAnimSpriteData(int width, int height,
                                            string szIconPkg, string szPrefix, int framRate, bool loop, string szUsrData)
        {
            if(string.IsNullOrEmpty(szIconPkg))
            {
                ClientLog.Instance.LogError("Label Anim Tex Ctrl Need a TexPKG, Check it.");
            }
            
            if( szUsrData == null)
            {
                szUsrData = string.Empty;
            }
            return StringFormat.Format("{0}{1}:{2}:{3}:{4}:{5}:{6}:{7}",
            	               splitFlag, width, height, szIconPkg, szPrefix, framRate, loop, szUsrData);
        }

        public static string MakeAnimSpriteXml(int width, int height,
                                               string szIconPkg, string szPrefix, int frameRate, bool loop, string szUsrData)
        {
            string szAnimSprite = MakeAnimSpriteData(width, height, szIconPkg, szPrefix, frameRate, loop, szUsrData);
            // Wraps the data as a tag followed by "<->".
            return "<" + szAnimSprite + "><->";
        }

        public static AnimSpriteParam ParseAnimSpriteData(string szAnimSpriteData)
        {
            if (!szAnimSpriteData.StartsWith(splitFlag))
            {
                return null;
            }

            // The limit of 8 keeps any further colons inside the last piece, so
            // "AS:40:32:pkg:run_:10:True:a:b" splits into AS, 40, 32, pkg, run_, 10, True and a:b.
            string[] arrayList = szAnimSpriteData.Split(new char[] { ':' }, 8);
			if(arrayList.Length < 8)
			{
				return null;
			}
            AnimSpriteParam param = new AnimSpriteParam();
            // Failed numeric or bool parses leave zero or false; vSize.z, vPos, objParent and
            // objMsgReciver stay unset for the caller to fill.
            float.TryParse(arrayList[1], out param.vSize.x);
            float.TryParse(arrayList[2], out param.vSize.y);
            param.szRes = arrayList[3];
            param.szPrefix = arrayList[4];
            
            int.TryParse(arrayList[5], out param.nFrameRate);
            bool.TryParse(arrayList[6], out param.bLoop);
            
            param.szUserData = arrayList[7];
            
            return param;
        }
    }
    
    public AnimSpriteParam animSpriteParam
    {
        get{ return this.param;}
        set
        {
            this.param = value;
            if( param != null)
            {
                // Loading in the setter means a cached atlas calls OnAtlasLoad before this
                // returns; each assignment takes one reference.
                DataResCacheMgr<UIAtlas>.Instance.LoadIcon(param.szRes, OnAtlasLoad);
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
            // The param's size becomes the transform scale, while the collider keeps a unit box so
            // the clickable area follows that scale.
            this.gameObject.transform.localScale = param.vSize;
            
            if( null != this.boxCollider)
            {
                this.boxCollider.size = Vector3.one;
                this.boxCollider.center = Vector3.zero;
            }
            
            this.userData = param.szUserData;
            this.functionName = "OnAnimSpriteClick";
            this.target = param.objMsgReciver;
            
            if( null != this.sizeLimit)
            {
                this.sizeLimit.localSize = param.vSize;
            }
        }
    }
    
    private void OnAtlasLoad(ResEntity<UIAtlas> item)
    {
        if( item == null 
           || null == item.Res
           || null == this.imgSprite)
        {
            return ;
        }
        
        this.imgSprite.atlas = item.Res;
        // Reset is called after all settings so the animation restarts with the new prefix and
        // rate.
        this.imgAnimSprite.framesPerSecond = param.nFrameRate;
        this.imgAnimSprite.namePrefix = param.szPrefix;
        this.imgAnimSprite.isMakePixelPerfect = false;
        this.imgAnimSprite.loop = param.bLoop;
        this.imgAnimSprite.Reset();
    }

    private void OnDestroy()
    {
        if(param == null || string.IsNullOrEmpty(param.szRes))
        {
            return ;
        }
        
        // Gives back the reference taken when the param was set.
        DataResCacheMgr<UIAtlas>.Instance.DeleteIcon(param.szRes, false);
    }

    private AnimSpriteParam param;
    private SizeLimit       sizeLimit;
    private UISprite        imgSprite;
    private UISpriteAnimation imgAnimSprite;
    private BoxCollider     boxCollider;
}
