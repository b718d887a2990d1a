/*
 * Scrolls a label sideways like a marquee when its scaled width is wider than a clip width, and
 * leaves it at its starting position otherwise. Start records the label's resting position and,
 * when mAuto is set, the clip width of the enclosing panel. A scroll pass starts when MoveNow is
 * raised. Each finished tween calls ProcessMove again, so the scroll repeats for as long as the
 * label stays too wide.
 */
using UnityEngine;

public class AutoScrollScript : MonoBehaviour
{
    public bool mAuto = true;
    public float mSpeed = 50.0f;
    /// <summary>
    /// Read from the parent panel's clip range in Start only when mAuto is true; otherwise the
    /// value set in the inspector is used.
    /// </summary>
    public float mClipWidth;
    public bool MoveNow = false;

    private UIPanel m_Panel;
    private UILabel m_Label;
    /// <summary>
    /// Resting local position captured in Start; every scroll pass starts and ends relative to it.
    /// </summary>
    private Vector3 m_vLabelPos;

    void Start()
    {
        if (mAuto)
        {
            m_Panel = NGUITools.FindInParents<UIPanel>(gameObject);
            if (null != m_Panel)
            {
                mClipWidth = m_Panel.clipRange.z;
            }
        }

        m_Label = gameObject.GetComponent<UILabel>();
        m_vLabelPos = gameObject.transform.localPosition;
    }

    void OnEnable()
    {
    }

    void ProcessMove()
    {
        if (null == m_Label)
            return;
        // Width in parent space, so label scaling counts toward overflowing the clip.
        float realLabelWidth = m_Label.relativeSize.x * gameObject.transform.localScale.x;
        if (realLabelWidth < mClipWidth)
        {
            gameObject.transform.localPosition = m_vLabelPos;
            return;
        }

        // Example: width 300, clip 200 and resting x 0 give an offset of (300-200)/2+200+20 = 270,
        // so the label starts at x 270 and tweens to x -270 over 300/50 = 6 seconds.
        gameObject.transform.localPosition = new Vector3(m_vLabelPos.x + (realLabelWidth - mClipWidth) / 2 + mClipWidth + 20, m_vLabelPos.y, m_vLabelPos.z);
        float time = realLabelWidth / mSpeed ;

        Vector3 destPos = m_vLabelPos;
        float finalDis = (realLabelWidth - mClipWidth) / 2 + mClipWidth + 20;
        destPos.x -= finalDis;

        // The finish callback re-enters ProcessMove, so each pass starts the next one.
        TweenPosition.Begin(gameObject, time, destPos, new UITweener.OnFinished(OnFinished));
    }

    public void OnFinished(UITweener tween)
    {
        ProcessMove();
    }

    void Update()
    {
        // Consumed in a single frame, so setting it once starts one loop.
        if (MoveNow)
        {
            MoveNow = false;
            ProcessMove();
        }
    }
}
