// Stands in for NGUI: UISprite, a widget that shows one named sprite of an atlas.
using UnityEngine;

public class UISprite : UIWidget
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    UIAtlas.Sprite mSprite;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set
        {
            if (mAtlas != value)
            {
                mAtlas = value;
                mSprite = null;
                MarkAsChanged();
            }
        }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set
        {
            if (mSpriteName != value)
            {
                mSpriteName = value;
                mSprite = null;
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// The atlas entry named by spriteName (null when the atlas has none; the first one when no name is given).
    /// </summary>
    public UIAtlas.Sprite sprite
    {
        get
        {
            if (mSprite == null && mAtlas != null) mSprite = mAtlas.GetSprite(mSpriteName);
            // As NGUI: with no name given, an atlas sprite shows the atlas's first sprite and takes its name.
            if (mSprite == null && mAtlas != null && string.IsNullOrEmpty(mSpriteName) && mAtlas.spriteList.Count > 0)
            {
                mSprite = mAtlas.spriteList[0];
                mSpriteName = mSprite.name;
            }
            // No art here: without an atlas a named sprite is a blank one.
            if (mSprite == null && mAtlas == null && !string.IsNullOrEmpty(mSpriteName)) mSprite = new UIAtlas.Sprite { name = mSpriteName };
            return mSprite;
        }
    }

    public override Material material
    {
        get { return (mAtlas != null) ? mAtlas.spriteMaterial : null; }
        set { }
    }

    /// <summary>
    /// Scales the sprite to the pixel size of its atlas rectangle.
    /// </summary>
    public override void MakePixelPerfect()
    {
        UIAtlas.Sprite sp = sprite;
        if (sp != null)
        {
            Rect outer = sp.outer;
            if (mAtlas != null && mAtlas.coordinates == UIAtlas.Coordinates.Pixels && outer.width > 0f && outer.height > 0f)
            {
                Vector3 scale = cachedTransform.localScale;
                scale.x = Mathf.RoundToInt(outer.width);
                scale.y = Mathf.RoundToInt(outer.height);
                scale.z = 1f;
                cachedTransform.localScale = scale;
            }
        }
        base.MakePixelPerfect();
    }
}
