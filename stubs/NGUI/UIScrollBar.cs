// Stands in for NGUI: UIScrollBar, a scroll bar over its background that keeps the visible part
// (barSize) and the position (scrollValue), each from 0 to 1.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
    [SerializeField] UISprite mBG;
    [SerializeField] float mScroll = 0f;
    [SerializeField] float mSize = 1f;

    public UISprite background
    {
        get { return mBG; }
        set { mBG = value; }
    }

    public float scrollValue
    {
        get { return mScroll; }
        set { mScroll = Mathf.Clamp01(value); }
    }

    public float barSize
    {
        get { return mSize; }
        set { mSize = Mathf.Clamp01(value); }
    }
}
