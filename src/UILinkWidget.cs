/*
 * A clickable chat-label region: LinkParam encodes user data after an "LK:" prefix, and Start
 * sizes the object's BoxCollider from the param and sets OnLinkClick as the click function on the
 * receiver. Unlike the texture and sprite widgets it loads no resource, so setting linkParam only
 * stores it.
 */
using UnityEngine;
using System;

[AddComponentMenu("welroro/Chat/UILinkWidget")]
public class UILinkWidget : UILabelMessage, ILabelExtWidget
{
    public ELabelExtWidgetType widgetType                                           { get{ return ELabelExtWidgetType.Link;}}

    public class LinkParam : IEquatable<LinkParam>
    {
        public static string    splitFlag = "LK:";
        
        public int              nWidgetIndex;
        
        public string           szUserData;
        
        public GameObject       objMsgReciver;
        public GameObject       objParent;

        public Vector3          size = Vector3.zero;          // bounds size of the mask
        public Vector3          center = Vector3.zero;        // bounds center of the mask
        
        /// <summary>
        /// The cast passes null on to the typed overload, which returns false; equality and hash
        /// use only nWidgetIndex and objParent.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return Equals((LinkParam)obj);
        }
        
        public bool  Equals(LinkParam p)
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
        
        public override int GetHashCode()
        {
            string str = string.Empty;
            str += nWidgetIndex.GetHashCode().ToString();
            str += (null == objParent ? 0 : objParent.GetHashCode()).ToString();
            
            return str.GetHashCode();
        }

        /// <summary>
        /// Null user data becomes empty, so the result is at least the "LK:" prefix.
        /// </summary>
        public static string MakeLinkData(string szUsrData)
        {
            if(szUsrData == null)
            {
                szUsrData = string.Empty;
            }
            return StringFormat.Format("{0}{1}", splitFlag, szUsrData);
        }
        
        public static string MakeLinkXml(string szUsrData)
        {
            string szLink = MakeLinkData(szUsrData);
            return "<" + szLink + "><->";
        }
        
        public static LinkParam ParseLinkData(string szLinkData)
        {
            if (!szLinkData.StartsWith(splitFlag))
            {
                return null;
            }
            
            // Splitting into at most two pieces keeps everything after the first colon:
            // "LK:item:42" gives szUserData "item:42".
            string[] arrayList = szLinkData.Split(new char[] { ':' }, 2);
			if(arrayList.Length < 2)
			{
				return null;
			}
            
            // Only user data is decoded; size, center, parent and receiver must be set by the
            // caller before Start.
            LinkParam param = new LinkParam();
            param.szUserData = arrayList[1];
            
            return param;
        }
    }

    public LinkParam linkParam
    {
        get{ return this.param;}
        set
        {
            this.param = value;
        }
    }

    private void Awake()
    {
        this.boxCollider = this.gameObject.GetComponent<BoxCollider>();
    }

    private void Start()
    {
        if(param != null)
        {
            if( null != param.objParent)
            {
                // Layer is copied from the parent; without a parent the object keeps the layer it
                // was created with.
                this.gameObject.layer = param.objParent.layer;
            }

            // The transform is reset to identity at the parent origin, so the clickable area comes
            // entirely from the collider's size and center.
            this.gameObject.transform.localPosition = Vector3.zero;
            this.gameObject.transform.localRotation = Quaternion.identity;
            this.gameObject.transform.localScale = Vector3.one;

            if( null != this.boxCollider)
            {
                this.boxCollider.size = param.size;;
                this.boxCollider.center = param.center;
            }

            this.userData = param.szUserData;
            this.functionName = "OnLinkClick";
            this.target = param.objMsgReciver;
        }
    }

    private LinkParam param;
    private BoxCollider boxCollider;
}
