// Stands in for NGUI: UICheckbox, a check box or, with radioButtonRoot, a radio button of which
// only one below that root is checked. A click toggles it; each change is told to onStateChange
// and to eventReceiver's functionName, and shows or hides checkSprite.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public delegate void OnStateChange(bool state);

    public static UICheckbox current;

    public UISprite checkSprite;
    public bool startsChecked = true;
    public Transform radioButtonRoot;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    public OnStateChange onStateChange;

    bool mChecked = true;
    bool mStarted = false;

    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            if (radioButtonRoot == null || value || !mStarted) Set(value);
        }
    }

    void Awake()
    {
        mChecked = !startsChecked;
    }

    void Start()
    {
        if (eventReceiver == null) eventReceiver = gameObject;
        mChecked = !startsChecked;
        mStarted = true;
        Set(startsChecked);
    }

    void OnClick()
    {
        if (enabled) isChecked = !isChecked;
    }

    public void Set(bool state)
    {
        if (!mStarted)
        {
            mChecked = state;
            startsChecked = state;
            if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
            return;
        }
        if (mChecked == state) return;

        if (radioButtonRoot != null && state)
        {
            UICheckbox[] cbs = radioButtonRoot.GetComponentsInChildren<UICheckbox>(true);
            foreach (UICheckbox cb in cbs)
            {
                if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
            }
        }

        mChecked = state;
        if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;

        current = this;
        if (onStateChange != null) onStateChange(mChecked);
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
        }
        current = null;
    }
}
