// Stands in for NGUI: UISlider, keeps a value from 0 to 1, shows it
// on its foreground (and moves its thumb along the foreground's full size), and tells eventReceiver's functionName and onValueChange when it changes.
// A drag moves the value by the drag's length over fullSize.
using UnityEngine;

public class UISlider : IgnoreTimeScale
{
    public enum Direction
    {
        Horizontal,
        Vertical,
    }

    public delegate void OnValueChange(float val);

    public static UISlider current;

    public Transform foreground;
    public Transform thumb;
    public Direction direction = Direction.Horizontal;
    public GameObject eventReceiver;
    public string functionName = "OnSliderChange";
    public OnValueChange onValueChange;
    public Vector2 fullSize = Vector2.zero;

    [SerializeField] float rawValue = 1f;

    public float sliderValue
    {
        get { return rawValue; }
        set { Set(value, false); }
    }

    void Start()
    {
        if (foreground != null && fullSize == Vector2.zero) fullSize = foreground.localScale;
        Set(rawValue, true);
    }

    void OnDrag(Vector2 delta)
    {
        if (!enabled) return;
        float size = (direction == Direction.Horizontal) ? fullSize.x : fullSize.y;
        if (size <= 0f) return;
        // In this stub a drag moves the value by its delta over fullSize, and a press alone does
        // nothing, unlike NGUI, which sets the value from the point where the touch ray meets the
        // slider's plane.
        float move = (direction == Direction.Horizontal) ? delta.x : delta.y;
        Set(rawValue + move / size, false);
    }

    public void Set(float input, bool force)
    {
        float val = Mathf.Clamp01(input);
        if (!force && rawValue == val) return;
        rawValue = val;

        UIFilledSprite filled = (foreground != null) ? foreground.GetComponent<UIFilledSprite>() : null;
        if (filled != null)
        {
            filled.fillAmount = val;
        }
        else if (foreground != null && fullSize != Vector2.zero)
        {
            Vector3 scale = foreground.localScale;
            if (direction == Direction.Horizontal) scale.x = fullSize.x * val;
            else scale.y = fullSize.y * val;
            foreground.localScale = scale;
        }

        if (thumb != null && foreground != null)
        {
            Vector3 pos = thumb.localPosition;
            if (direction == Direction.Horizontal) pos.x = foreground.localPosition.x + fullSize.x * val;
            else pos.y = foreground.localPosition.y + fullSize.y * val;
            thumb.localPosition = pos;
        }

        current = this;
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, val, SendMessageOptions.DontRequireReceiver);
        }
        if (onValueChange != null) onValueChange(val);
        current = null;
    }
}
