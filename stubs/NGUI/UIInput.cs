// Stands in for NGUI: UIInput, a text field. While selected it takes typed text (OnInput from
// UICamera), keeps at most maxChars characters, shows defaultText when empty, and on Enter sends
// its text to onSubmit and to eventReceiver's functionName. onFocus hears of selection changes.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public delegate void OnSubmit(string inputString);
    public delegate void OnFocus(bool isSelected, string text);

    public static UIInput current;

    public UILabel label;
    public int maxChars = 0;
    public GameObject eventReceiver;
    public string functionName = "OnSubmit";
    public OnSubmit onSubmit;
    public OnFocus onFocus;

    /// <summary>
    /// The input that gets the focus after this one submits.
    /// </summary>
    public UIInput nextFocusInput;

    /// <summary>
    /// Kept as set: whether a drag that starts on the field is left to the field.
    /// </summary>
    public bool ignoreDrag = true;

    string mText = "";
    string mDefaultText = "";
    bool mStarted = false;

    void Init()
    {
        if (mStarted) return;
        mStarted = true;
        if (label == null) label = GetComponentInChildren<UILabel>();
        if (label != null)
        {
            if (string.IsNullOrEmpty(mDefaultText)) mDefaultText = label.text;
            UpdateLabel();
        }
    }

    void Awake()
    {
        Init();
    }

    public string defaultText
    {
        get
        {
            Init();
            return mDefaultText;
        }
        set
        {
            Init();
            mDefaultText = value;
            UpdateLabel();
        }
    }

    public string text
    {
        get
        {
            Init();
            return mText;
        }
        set
        {
            Init();
            mText = value ?? "";
            if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
            UpdateLabel();
        }
    }

    public bool selected
    {
        get { return UICamera.selectedObject == gameObject; }
        set
        {
            if (!value && UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
            else if (value) UICamera.selectedObject = gameObject;
        }
    }

    public void OnSelect(bool isSelected)
    {
        Init();
        if (!isSelected && UICamera.selectedObject == gameObject)
        {
            // Losing the focus this way tells UICamera, which calls OnSelect(false) again
            UICamera.selectedObject = null;
            return;
        }
        UpdateLabel();
        if (onFocus != null) onFocus(isSelected, mText);
    }

    /// <summary>
    /// Typed text: Backspace removes the last character, Enter submits, others are appended.
    /// </summary>
    void OnInput(string input)
    {
        if (!selected || !enabled || !gameObject.activeInHierarchy) return;
        foreach (char c in input)
        {
            if (c == '\b')
            {
                if (mText.Length > 0) mText = mText.Substring(0, mText.Length - 1);
            }
            else if (c == '\r' || c == '\n')
            {
                UpdateLabel();
                Submit();
                return;
            }
            else if (c >= ' ' && (maxChars <= 0 || mText.Length < maxChars))
            {
                mText += c;
            }
        }
        UpdateLabel();
    }

    void Submit()
    {
        current = this;
        if (onSubmit != null) onSubmit(mText);
        if (eventReceiver == null) eventReceiver = gameObject;
        eventReceiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
        current = null;
        selected = false;
    }

    void UpdateLabel()
    {
        if (label == null) return;
        if (string.IsNullOrEmpty(mText) && !selected)
        {
            label.text = mDefaultText;
        }
        else
        {
            label.text = mText;
        }
    }
}
