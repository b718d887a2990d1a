// Stands in for NGUI: UIFont, a bitmap font drawn from an atlas sprite, or a replacement font.
// The members that a dynamic font overrides are virtual.
using UnityEngine;

public class UIFont : MonoBehaviour
{
    [SerializeField] Material mMat;
    [SerializeField] BMFont mFont = new BMFont();
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] UIFont mReplacement;

    public BMFont bmFont { get { return (mReplacement != null && mReplacement != this) ? mReplacement.bmFont : mFont; } }

    public int texWidth { get { return bmFont.texWidth; } }

    public int texHeight { get { return bmFont.texHeight; } }

    public int size { get { return bmFont.charSize; } }

    public UIAtlas atlas
    {
        get { return (mReplacement != null && mReplacement != this) ? mReplacement.atlas : mAtlas; }
        set
        {
            if (mReplacement != null && mReplacement != this) mReplacement.atlas = value;
            else mAtlas = value;
        }
    }

    public Material material
    {
        get
        {
            if (mReplacement != null && mReplacement != this) return mReplacement.material;
            return (mAtlas != null) ? mAtlas.spriteMaterial : mMat;
        }
        set { mMat = value; }
    }

    public UIFont replacement
    {
        get { return mReplacement; }
        set { mReplacement = value; }
    }

    public virtual BMGlyph GetGlyph(int index, int size)
    {
        return bmFont.GetGlyph(index);
    }

    /// <summary>
    /// A bitmap font holds all its glyphs already; a dynamic font puts the text's characters into
    /// its texture here.
    /// </summary>
    public virtual void RebuildFontTexture(string szText, int nFontSize) { }

    public virtual bool useExtEmotionAtlas() { return false; }

    public virtual bool isDynFont() { return false; }
}
