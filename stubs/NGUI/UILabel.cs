// Stands in for NGUI: UILabel, a widget that shows text. The text is what a person reads on the
// screen; its printed size is estimated from the characters (a full-width character is one unit,
// a narrow one half a unit, one unit being the label's scale) and wrapped at lineWidth.
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] UIFont mFont;
    [SerializeField] string mText = "";
    [SerializeField] int mMaxLineWidth = 0;
    [SerializeField] int mMaxLineCount = 0;
    [SerializeField] Color mEffectColor = Color.black;

    /// <summary>
    /// Scroll the text sideways when it is wider than its place (kept for the caller).
    /// </summary>
    public bool AutoMove = false;

    /// <summary>
    /// Id of the message text the label was made to show.
    /// </summary>
    public int MsgId = 0;

    bool mFontChanged = true;

    public string text
    {
        get { return mText; }
        set
        {
            if (value == null) value = "";
            if (mText != value)
            {
                mText = value;
                MarkAsChanged();
                mFontChanged = true;
            }
        }
    }

    public UIFont font
    {
        get { return mFont; }
        set
        {
            if (mFont != value)
            {
                mFont = value;
                MarkAsChanged();
                mFontChanged = true;
            }
        }
    }

    public int lineWidth
    {
        get { return mMaxLineWidth; }
        set
        {
            if (mMaxLineWidth != value)
            {
                mMaxLineWidth = value;
                MarkAsChanged();
            }
        }
    }

    public int maxLineCount
    {
        get { return mMaxLineCount; }
        set
        {
            if (mMaxLineCount != value)
            {
                mMaxLineCount = value;
                MarkAsChanged();
            }
        }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; }
    }

    public override Material material
    {
        get { return (mFont != null) ? mFont.material : null; }
        set { }
    }

    /// <summary>
    /// Printed size of the text in units of the label's scale.
    /// </summary>
    public override Vector2 relativeSize
    {
        get { return ProcessText(); }
    }

    public Vector2 textRelativeSize { get { return relativeSize; } }

    /// <summary>
    /// A dynamic font puts new text's characters into its texture before the label is drawn.
    /// </summary>
    void Update()
    {
        if (mFontChanged)
        {
            mFontChanged = false;
            if (mFont != null && mFont.isDynFont()) mFont.RebuildFontTexture(mText, Mathf.RoundToInt(cachedTransform.localScale.y));
        }
    }

    public override void MakePixelPerfect()
    {
        if (mFont != null)
        {
            Vector3 scale = cachedTransform.localScale;
            scale.x = mFont.size;
            scale.y = scale.x;
            scale.z = 1f;
            cachedTransform.localScale = scale;
        }
        base.MakePixelPerfect();
    }

    static bool IsWide(char c)
    {
        return c >= 0x2E80;
    }

    /// <summary>
    /// Removes NGUI colour codes ([rrggbb] and [-]) from the text.
    /// </summary>
    public static string StripColors(string text)
    {
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '[')
            {
                if (i + 2 < text.Length && text[i + 1] == '-' && text[i + 2] == ']')
                {
                    i += 2;
                    continue;
                }
                if (i + 7 < text.Length && text[i + 7] == ']' && IsHex(text, i + 1, 6))
                {
                    i += 7;
                    continue;
                }
            }
            sb.Append(c);
        }
        return sb.ToString();
    }

    static bool IsHex(string s, int start, int count)
    {
        for (int i = start; i < start + count; i++)
        {
            if (System.Uri.IsHexDigit(s[i]) == false) return false;
        }
        return true;
    }

    Vector2 ProcessText()
    {
        string plain = StripColors(mText);
        float scaleX = cachedTransform.localScale.x;
        float maxUnits = (mMaxLineWidth > 0 && scaleX > 0f) ? mMaxLineWidth / scaleX : float.MaxValue;
        float width = 0f;
        float line = 0f;
        int lines = 1;
        foreach (char c in plain)
        {
            if (c == '\n')
            {
                lines++;
                line = 0f;
                continue;
            }
            float w = IsWide(c) ? 1f : 0.5f;
            if (line + w > maxUnits && line > 0f)
            {
                lines++;
                line = 0f;
            }
            line += w;
            if (line > width) width = line;
        }
        if (mMaxLineCount > 0 && lines > mMaxLineCount) lines = mMaxLineCount;
        return new Vector2(width, plain.Length == 0 ? 0f : lines);
    }
}
